namespace SLGBattle
{
    // The view half of Services: kept apart so the battle logic builds without the view.
    public partial class Services
    {
        partial void createGameView(ref IGameView _view)
        {
            _view = new SLGBattle.View.UnityGameView(_m_contexts);
        }
    }
}
