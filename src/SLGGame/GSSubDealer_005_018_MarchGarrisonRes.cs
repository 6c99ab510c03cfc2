/*
 * Handles the answer to a garrison march. A non-zero result code is logged and ends the handling.
 * Zero calls WorldMapMgr's OnRecvMarchGarrison, which passes no data on.
 */
using GC2GS.p005_WorldCityOp;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_018 the answer to a march request: on success WorldMapMgr goes on.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_018_MarchGarrisonRes : WCGSubDealer<GC2GS_005_018_MarchGarrisonRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_018_MarchGarrisonRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                // On failure nothing but this log happens, and WorldMapMgr gets no call.
                Debug.LogError("GSSubDealer_005_018_MarchGarrisonRes error: " + _msg.getResultCode());
                return;
            }
            Singleton<WorldMapMgr>.instance.OnRecvMarchGarrison();
        }
    }
}
