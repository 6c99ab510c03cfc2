namespace SLGBattle
{
    /// <summary>
    /// Removes the views of what the logic removed this frame; empty for a battle without a view.
    /// </summary>
    public partial class DestroyViewSystems : Feature
    {
        public DestroyViewSystems(Contexts _contexts) : base("DestroyViewSystems")
        {
            if (_contexts.logic.hasBattle && _contexts.logic.battle.HasView && _contexts.meta.service.I.gameViewService != null)
            {
                addViewSystems(_contexts);
            }
        }

        partial void addViewSystems(Contexts _contexts);
    }
}
