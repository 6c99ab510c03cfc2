/*
 * Handles the answer to a collection march. A non-zero result code is logged and ends the
 * handling. Zero calls WorldMapMgr's OnRecvMarchCollection, which passes on no data from the
 * message.
 */
using GC2GS.p005_WorldCityOp;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_003 the answer to a march request: on success WorldMapMgr goes on.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_003_MarchCollectionRes : WCGSubDealer<GC2GS_005_003_MarchCollectionRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_003_MarchCollectionRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                // On failure WorldMapMgr is not called, so it gets no notice of the refused
                // request.
                Debug.LogError("GSSubDealer_005_003_MarchCollectionRes error: " + _msg.getResultCode());
                return;
            }
            Singleton<WorldMapMgr>.instance.OnRecvMarchCollection();
        }
    }
}
