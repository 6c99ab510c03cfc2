
/*
 * Service locator for battle code: report serialisation, game view, time and input services, a
 * random seed with a rand call returning long, and BattleUtils and SkillUtils helpers.
 */
namespace SLGBattle
{
    public interface IServices
    {
        /// <summary>
        /// 战报序列化
        /// </summary>
        IBattleReportService battleReportService
        {
            get;
        }

        IGameView gameViewService
        {
            get;
        }

        IBattleTimeService timeService
        {
            get;
        }

        SLGBattle.Input.IInputService inputService
        {
            get;
        }

        long randSeed { get; }

        long rand();

        BattleUtils BattleUtils {get;}
        SkillUtils SkillUtils { get; }
    }
}
