namespace SLGBattle
{
    // The view half of DestroyViewSystems: kept apart so the battle logic builds without the view.
    public partial class DestroyViewSystems
    {
        partial void addViewSystems(Contexts _contexts)
        {
            Add(new SLGBattle.View.DestroyViewSystem(_contexts));
        }
    }
}
