/*
 * Starts the gate-server login once game initialisation allows it. deal runs once per frame from
 * ALMonoTaskMgr and queues itself again until GameInitJobMgr reports done or more than 30 seconds
 * have passed. LoginGateServer then sets the progress bar to 50%, resets the login step counter to
 * one step with _onConnectDone as its all-done callback, and logs in with the stored address, the
 * UID and the check code.
 */
using ALBasicProtocolPack;
using UnityEngine;
using GarvaFen;
using WCGLS2GC.p001_BasicOp;

namespace SLGGame
{
    internal class LoginGateServerTask : _IALBaseMonoTask
    {
        public LoginGateServerTask(WCGLS2GC_001_002_EnterGameRes _msg)
        {
            _m_Msg = _msg;
        }

        private void _onConnectDone()
        {
            WCGGSClientListener.instance.reqGuideInfo();
        }

        public void deal()
        {
            // With no message the task ends without queuing itself again, so it is dropped.
            if (null == _m_Msg)
            {
                return;
            }

            if (Singleton<GameInitJobMgr>.instance.Done())
            {
                LoginGateServer(_m_Msg);
            }
            else
            {
                float elapsedTime = Singleton<GameInitJobMgr>.instance.ElapsedTime;
                // The limit keeps a stuck initialisation from delaying login forever: at 30.5
                // seconds it logs an error and logs in anyway, while at exactly 30.0 it waits one
                // more frame.
                if (elapsedTime > 30.0f)
                {
                    Debug.LogError("游戏资源初始化异常，耗时超过30秒");
                    LoginGateServer(_m_Msg);
                }
                else
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }

        public void LoginGateServer(WCGLS2GC_001_002_EnterGameRes _msg)
        {
            EnterMainStageProgress.SetProgress(0.5f, "50%", "#logining");
            WCGGSClientListener.loginStepCounter.resetStepInfo();
            WCGGSClientListener.loginStepCounter.chgTotalStepCount(1);
            // The counter is reset and its callback registered before login starts, so guide info
            // is requested after the single counted step is done.
            WCGGSClientListener.loginStepCounter.regAllDoneDelegate(_onConnectDone);
            WCGGSClientListener.login(_msg.getGateServerIp(), _msg.getGateServerPort(), WCGAccountMgr.instance.UID, _msg.getCheckCode());
        }

        private readonly WCGLS2GC_001_002_EnterGameRes _m_Msg;
    }
}
