/*
 * Handles the answer to a monster march. A non-zero result code is logged and returns. Zero calls
 * WorldMapMgr's OnRecvMarchMonster, which passes no data on.
 */
using GC2GS.p005_WorldCityOp;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_011 the answer to a march request: on success WorldMapMgr goes on.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_011_MarchMonsterRes : WCGSubDealer<GC2GS_005_011_MarchMonsterRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_011_MarchMonsterRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                // A failed request only leaves this error log, and WorldMapMgr receives no call.
                Debug.LogError("GSSubDealer_005_011_MarchMonsterRes error: " + _msg.getResultCode());
                return;
            }
            Singleton<WorldMapMgr>.instance.OnRecvMarchMonster();
        }
    }
}
