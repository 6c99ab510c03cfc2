/*
 * Runs the screen shown to a player without a guild. Its create and join buttons hand off to the
 * no-guild behaviour window, and a countdown shows until joining is allowed again. While shown, it
 * listens to the once-a-second timer message and plays the guild background music. On hide it
 * stops listening, hides both areas, shows the main window and restores the earlier music. The
 * buttons and the countdown text are never visible together.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndGuildNone : SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>
    {  
        public GUIWndGuildNone():base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoGuildNone.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoGuildNone.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnCreateGuild, OnClickCreateGuild);
            ALUGUICommon.combineBtnClick(wnd.btnJoinGuild, OnClickJoinGuild);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);

            // Both areas start hidden, and ShowRemainTime decides which one to show.
            ALUGUICommon.setGameObjEnable(wnd.goBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.goText, false);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            // Called once right away so the right area appears before the first timer tick
            // arrives.
            ShowRemainTime(null);
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMGuild);
        }

        protected override void _onHideWnd()
        {
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd();
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            ALUGUICommon.setGameObjEnable(wnd.goBtn, false);
            ALUGUICommon.setGameObjEnable(wnd.goText, false);
            Singleton<PlayAudioMgr>.instance.playOldBackgroundMusic();
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        private void OnClickCreateGuild(GameObject _go)
        {
            hideWnd();
            // This screen is hidden before the behaviour window opens on the create tab; joining
            // follows the same order with the join tab.
            SLGBasicUIWnd<GUIWndGuildNoneBehavior, GUIMonoGuildNoneBehavior>.instance.OpenGuildNoneBehaviorWnd(NoneGuildTogType.CreateGuild);
        }

        private void OnClickJoinGuild(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndGuildNoneBehavior, GUIMonoGuildNoneBehavior>.instance.OpenGuildNoneBehaviorWnd(NoneGuildTogType.JoinGuild);
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        private void ShowRemainTime(object obj)
        {
            // A NextGuildJoinTime of 0 is treated as no wait, so the buttons show and the
            // countdown stays hidden.
            if (Singleton<CharacterMgr>.instance.NextGuildJoinTime == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.goBtn, true);
                ALUGUICommon.setGameObjEnable(wnd.goText, false);
                return;
            }
            // Counts seconds from the client clock to the stored join time, truncated to int. A
            // join time 3725 seconds ahead gives 3725, so the text shows and the buttons hide. At
            // 0 or below the buttons return and the label keeps its last text, hidden.
            int remainTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(Singleton<CharacterMgr>.instance.NextGuildJoinTime), TimeUtil.GetCurrentTimeByClient());
            ALUGUICommon.setGameObjEnable(wnd.goBtn, remainTime <= 0);
            ALUGUICommon.setGameObjEnable(wnd.goText, remainTime > 0);
            if (remainTime > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTimeLimitJoin, TimeUtil.ConvertSecondsToFormatStringHMS(remainTime));
            }
        }
    }
}
