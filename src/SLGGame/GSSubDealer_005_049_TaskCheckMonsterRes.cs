using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_049 the monster a task points at: WorldMapMgr goes to it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_049_TaskCheckMonsterRes : WCGSubDealer<GC2GS_005_049_TaskCheckMonsterRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_049_TaskCheckMonsterRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvTaskCheckMonster(_msg.getPosX(), _msg.getPosY(), _msg.getMonsterId());
        }
    }
}
