namespace SLGBattle
{
    /// <summary>
    /// The view of a battle that has one: the game view, loading, actors, bullets, effects,
    /// sounds, life bars, the HUD and the camera. A battle made without a view (or without the
    /// game view) has none of them.
    /// </summary>
    public partial class ViewSystems : Feature
    {
        public ViewSystems(Contexts _contexts) : base("ViewSystems")
        {
            if (_contexts.logic.hasBattle && _contexts.logic.battle.HasView && _contexts.meta.service.I.gameViewService != null)
            {
                addViewSystems(_contexts);
            }
        }

        /// <summary>
        /// Brings the view up to the logic once, after the battle ran on without it.
        /// </summary>
        public void Sync()
        {
            Execute();
            Cleanup();
        }

        partial void addViewSystems(Contexts _contexts);
    }
}
