/*
 * Shows a followed march on the map: the owner's name with guild code, the head icon, the start
 * and target tiles, and the time left, redrawn each second while shown. OpenWnd stores the march
 * and fills the labels in the callback it gives showWnd, and the timer handler reads the stored
 * march. Closing goes through WorldMapMgr's StopShowMarching instead of hiding the window
 * directly.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>The march being followed on the map: whose it is, from and to where, and the time left.</summary>
    public class GUIWndMarchInformation : SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>
    {
        private MarchInfo _m_info;
        /// <summary>
        /// Made only if the view has a head image, and every use checks it for null.
        /// </summary>
        private WCGGuiWndSprite _m_wHead;

        protected override string _monoAssetPath
        {
            get { return GUIMonoMarchInformation.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMarchInformation.objName; }
        }

        public GUIWndMarchInformation() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgHead)
            {
                _m_wHead = new WCGGuiWndSprite(wnd.imgHead);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, _go => Singleton<WorldMapMgr>.instance.StopShowMarching());
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _refreshTime);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _refreshTime);
        }

        protected override void _onDiscard()
        {
            if (null != _m_wHead)
            {
                _m_wHead.discard();
                _m_wHead = null;
            }
        }

        /// <summary>Shows a march and its owner (name, head icon, guild code).</summary>
        public void OpenWnd(MarchInfo _info, string _name, int _icon, string _guildCode)
        {
            _m_info = _info;
            showWnd(delegate
            {
                ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetNameWithGuildCode(_guildCode, _name));
                ALUGUICommon.setLabelTxt(wnd.txtFrom, StringUtil.StringBuild("X:", _info.cityX, " Y:", _info.cityY));
                ALUGUICommon.setLabelTxt(wnd.txtTarget, StringUtil.StringBuild("X:", _info.targetX, " Y:", _info.targetY));
                if (null != _m_wHead)
                {
                    _m_wHead.setTexture(_icon);
                }
                // Draws the time at once instead of waiting up to a second for the first tick.
                _refreshTime(null);
            });
        }

        private void _refreshTime(object _obj)
        {
            // Ticks that come before a march is set, or after the view is gone, do nothing.
            if (null == _m_info || null == wnd)
            {
                return;
            }
            int passed = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(_m_info.stageStartTm));
            // Time left is the needed time minus the seconds since the stage start, floored at 0.
            // With 300 needed and 120 passed it shows 180 seconds; an overdue march shows 0.
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(Mathf.Max(0, _m_info.GetNeetTime() - passed)));
        }
    }
}
