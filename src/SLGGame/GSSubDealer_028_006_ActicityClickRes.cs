/*
 * Each ActicityClickRes goes whole and unchanged to the shared ActivityMgr, which applies the
 * opened activity; this method checks nothing.
 */
using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_006 an activity was opened: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_006_ActicityClickRes : WCGSubDealer<GC2GS_028_006_ActicityClickRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_006_ActicityClickRes _msg)
        {
            // No result code is read here; ActivityMgr gets the full message.
            Singleton<ActivityMgr>.instance.Recv_028_006_ActicityClickRes(_msg);
        }
    }
}
