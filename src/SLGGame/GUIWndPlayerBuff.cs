/*
 * Shows the time left on two player buffs, the shield and BuffHuntGrow under the war fever label,
 * and refreshes both every second while the window is shown.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The player's running buffs with their time left: the city shield and the war fever.
    /// </summary>
    public class GUIWndPlayerBuff : SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>
    {
        public GUIWndPlayerBuff()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerBuff.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerBuff.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            // The handler is registered on show and removed on hide, so ticks stop when the window
            // closes; the direct call fills the labels before the first tick.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, Refresh);
            Refresh(null);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, Refresh);
        }

        private void Refresh(object _obj)
        {
            // The buff time is passed to the formatter as seconds.
            ALUGUICommon.setLabelTxt(wnd.txtShieldTime, TimeUtil.ConvertSecondsToFormatStringHMS(Singleton<CharacterMgr>.instance.GetBuffTime((int)RefData.EnumBuffType.BuffShield)));
            ALUGUICommon.setLabelTxt(wnd.txtWarFeverTime, TimeUtil.ConvertSecondsToFormatStringHMS(Singleton<CharacterMgr>.instance.GetBuffTime((int)RefData.EnumBuffType.BuffHuntGrow)));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
