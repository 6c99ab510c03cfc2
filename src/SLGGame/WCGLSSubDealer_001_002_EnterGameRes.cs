/*
 * Handles reply 001_002 and moves the loading bar to 40%. On failure it logs the gate address,
 * shows a one-button message whose button calls RetryLogin, and stops there. On success it reports
 * an event, logs out of WCGLSClientListener and passes the message to a LoginGateServerTask. That
 * task runs at once when GameInitJobMgr reports done and otherwise waits on the next-frame queue.
 */
using ALBasicProtocolPack;
using UnityEngine;
using WCGLS2GC.p001_BasicOp;

namespace SLGGame
{



    /// <summary>
    /// 001_002 EnterGameRes
    /// </summary>
    public class WCGLSSubDealer_001_002_EnterGameRes : WCGSubDealer<WCGLS2GC_001_002_EnterGameRes>
    {
        protected override void _dealProtocolByLog(
            ALBasicProtocolPack._IALProtocolDealer _dealer,
            WCGLS2GC_001_002_EnterGameRes _msg)
        {
            EnterMainStageProgress.SetProgress(0.4f, "40%", "#logining");
            if (!_msg.getRes())
            {
                Debug.LogErrorFormat("Get Gate Server Error! GateServerIp:{0} ServerPort:{1}", _msg.getGateServerIp(), _msg.getGateServerPort());
                string errorTip = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
                // A lookup result that starts with '#' is taken as a missing translation and is
                // replaced by fixed English text, so the player never sees a raw key.
                if (errorTip[0] == '#')
                {
                    errorTip = "Network unreachable, please check network !";
                }

                WCGPMesMgr.instance.showOneBtnMes(
                    errorTip,
                    SLGLanguageSqlite.instance.getLanguage("#retry"),
                    WCGLSClientListener.instance.RetryLogin);
                return;
            }

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty,
                EWCGMechanistPHPEventIndex.LS_ENTERGAME_SUC,
                string.Empty,
                true, false);
            
            Debug.Log("Get Uid: " + WCGAccountMgr.instance.UID + " CheckCode: "
                      + _msg.getCheckCode() + " ServerIp: " + _msg.getGateServerIp() + " ServerPort: "
                      + _msg.getGateServerPort());
            
            // Any exception from logout is only logged, so the gate login below still starts.
            try
            {
                WCGLSClientListener.instance.logout();
            }
            catch (System.Exception e)
            {
                Debug.LogErrorFormat(" WCGLSClientListener.instance.logout() error: {0}", e.Message);
            }
            
            // The task keeps the message, so a deferred run still has the gate address, port and
            // check code.
            var loginTask = new LoginGateServerTask(_msg);
            if (Singleton<GameInitJobMgr>.instance.Done())
            {
                loginTask.LoginGateServer(_msg);
            }
            else
            {
                // Waits on the next-frame queue; the task's deal method checks again each frame
                // and queues itself again until it can log in.
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(loginTask);
            }
        }
    }
}
