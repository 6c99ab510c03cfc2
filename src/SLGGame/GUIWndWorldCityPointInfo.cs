using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The tag over a world city: name, level and guild, the war mark while it is fought over,
    /// and the siege countdown of the tutorial map.
    /// </summary>
    public class GUIWndWorldCityPointInfo : _ATALBasicUISubWnd<GUIMonoWorldCityPointInfo>
    {
        private WorldCityInfo _m_info;
        private bool _m_bBaseInfo = true;
        private int _m_iTutorialTime;

        public GUIWndWorldCityPointInfo(GUIMonoWorldCityPointInfo _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _tutorialTick);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _tutorialTick);
        }

        public void SetPointInfo(WorldCityInfo _info)
        {
            _m_info = _info;
            if (null == _info || null == wnd)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.lblName, SLGLanguageSqlite.instance.getLanguage(_info.refData.Name));
            ALUGUICommon.setLabelTxt(wnd.lblLevel, _info.level);
            ALUGUICommon.setLabelTxt(wnd.lblGuild, string.IsNullOrEmpty(_info.guildCode) ? string.Empty : StringUtil.StringBuild("[", _info.guildCode, "]", _info.guildName));
        }

        /// <summary>Shows (true) or hides the name plate; it is hidden while the menu is open on the city.</summary>
        public void SetBaseInfo(bool _show)
        {
            _m_bBaseInfo = _show;
            ALUGUICommon.setGameObjEnable(wnd.goBaseInfo, _show);
        }

        public void RefreshShield(bool _show)
        {
            ALUGUICommon.setGameObjEnable(wnd.goShield, _show && null != _m_info && _m_info.state == WorldCityState.Safe);
        }

        public void RefreshScale(float _scale)
        {
            ALUGUICommon.setUIObjScale(wnd.goBattle, _scale);
        }

        /// <summary>The war mark shows while the city is not at peace.</summary>
        public void ShowGoWar()
        {
            ALUGUICommon.setGameObjEnable(wnd.goBattle, null != _m_info && _m_info.state == WorldCityState.Battle && _m_bBaseInfo);
        }

        /// <summary>Tutorial map: a level _lv city, in battle for _time seconds while _isBattle.</summary>
        public void RefreshTutorial(int _lv, int _time, bool _isBattle)
        {
            ALUGUICommon.setLabelTxt(wnd.lblLevel, _lv);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, _isBattle);
            _m_iTutorialTime = _time;
            ALUGUICommon.setLabelTxt(wnd.lblTime, _isBattle ? TimeUtil.ConvertSecondsToFormatStringHMS(_time) : string.Empty);
        }

        /// <summary>Tutorial map: the siege begins; the countdown runs each second.</summary>
        public void BeginTutorial()
        {
            ALUGUICommon.setGameObjEnable(wnd.goBattle, true);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _tutorialTick);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _tutorialTick);
        }

        private void _tutorialTick(object _obj)
        {
            if (_m_iTutorialTime > 0)
            {
                _m_iTutorialTime--;
            }
            ALUGUICommon.setLabelTxt(wnd.lblTime, TimeUtil.ConvertSecondsToFormatStringHMS(_m_iTutorialTime));
            if (_m_iTutorialTime <= 0)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _tutorialTick);
            }
        }
    }
}
