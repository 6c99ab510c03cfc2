/*
 * Connects server message group 5 to its handlers. The constructor gives the base class the group
 * number 5 and a second value, 50, then passes one sub-dealer per response or notice to regDealer.
 * Nothing is registered after construction, so a new message in this group needs its own line in
 * this constructor.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 005 of the game server: the world map, its cities and marches.
    /// </summary>
    public class WCGSGMainDealer_005_WorldCityOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_005_WorldCityOp()
            : base(5, 50)
        {
            // These are kept in ascending order of the sub-order number in each class name, from
            // 001 to 049 with gaps.
            regDealer(new GSSubDealer_005_001_LoadWorldCityRes());
            regDealer(new GSSubDealer_005_003_MarchCollectionRes());
            regDealer(new GSSubDealer_005_008_MarchCancleRes());
            regDealer(new GSSubDealer_005_009_MarchAccelerateRes());
            regDealer(new GSSubDealer_005_011_MarchMonsterRes());
            regDealer(new GSSubDealer_005_014_NoticeCityMove());
            regDealer(new GSSubDealer_005_017_MarchHitCastleRes());
            regDealer(new GSSubDealer_005_018_MarchGarrisonRes());
            regDealer(new GSSubDealer_005_019_MarchDetectionRes());
            regDealer(new GSSubDealer_005_024_CityGridAttackRes());
            regDealer(new GSSubDealer_005_025_CityGridGarrisonRes());
            regDealer(new GSSubDealer_005_026_GetCityGridInfoRes());
            regDealer(new GSSubDealer_005_027_CityGridInfoNotice());
            regDealer(new GSSubDealer_005_029_CityStateNoticeRes());
            regDealer(new GSSubDealer_005_034_NoticeCityMoveMarchChangeRes());
            regDealer(new GSSubDealer_005_039_GetCityInfoListRes());
            regDealer(new GSSubDealer_005_040_GetCityFirstDamageRankRes());
            regDealer(new GSSubDealer_005_049_TaskCheckMonsterRes());
        }
    }
}
