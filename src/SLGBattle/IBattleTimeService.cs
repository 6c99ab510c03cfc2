
/*
 * Battle clock contract: a settable time scale plus a read-only frame delta and time since
 * startup.
 */
namespace SLGBattle
{
    using TrueSync;

    public interface IBattleTimeService
    {
        FP timeScale
        {
            get;set;
        }

        FP deltaTime
        {
            get;
        }

        FP realTimeSinceStartup
        {
            get;
        }
    }
}
