/*
 * Fills ViewSystems with its view systems, the game view service first, since IGameView is itself
 * added as a system.
 */
using SLGBattle.View;

namespace SLGBattle
{
    // The view half of ViewSystems: kept apart so the battle logic builds without the view.
    public partial class ViewSystems
    {
        partial void addViewSystems(Contexts _contexts)
        {
            // The game view must exist here; the ViewSystems constructor checks it is not null
            // before calling this.
            Add(_contexts.meta.service.I.gameViewService);
            // A Feature runs its systems in the order added, so loading comes before actors,
            // positions, effects, the UI and the camera.
            Add(new LoadLevelViewSystem(_contexts));
            Add(new LoadActorsViewSystem(_contexts));
            Add(new LoadingProgressViewSystem(_contexts));
            Add(new FormationViewSystem(_contexts));
            Add(new BulletCreateViewSystem(_contexts));
            Add(new RenderPositionViewSystem(_contexts));
            Add(new RenderDirectionViewSystem(_contexts));
            Add(new SkillEffectViewSystem(_contexts));
            Add(new SoundManViewSystem(_contexts));
            Add(new ActorLifeBarViewSystem(_contexts));
            Add(new BattleReactiveUiViewSystem(_contexts));
            Add(new CameraFollowViewStstem(_contexts));
            Add(new CameraFlowZoomViewSystem(_contexts));
        }
    }
}
