/*
 * Handles the answer to a detection march. A non-zero result code is logged and returns. Zero
 * calls WorldMapMgr's OnRecvMarchDetection without passing the message.
 */
using GC2GS.p005_WorldCityOp;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_019 the answer to a march request: on success WorldMapMgr goes on.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_019_MarchDetectionRes : WCGSubDealer<GC2GS_005_019_MarchDetectionRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_019_MarchDetectionRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                // A refused detection only leaves this log, and WorldMapMgr is never called.
                Debug.LogError("GSSubDealer_005_019_MarchDetectionRes error: " + _msg.getResultCode());
                return;
            }
            Singleton<WorldMapMgr>.instance.OnRecvMarchDetection();
        }
    }
}
