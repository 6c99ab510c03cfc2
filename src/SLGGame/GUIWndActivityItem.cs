using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One running event in the activity list: its name, the time left and a dot while it is unviewed.
    /// </summary>
    public class GUIWndActivityItem : _ATALBasicUISubWnd<GUIMonoActivityItem>
    {
        private ActivityGroup _m_vActivity;

        public GUIWndActivityItem(GUIMonoActivityItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_vActivity = null;
        }

        public void SetData(ActivityGroup _activity)
        {
            _m_vActivity = _activity;
            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("ActivityName_", (int)_activity.activityType)));
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, !_activity.isClicked);
            RefreshTime(null);
        }

        private void RefreshTime(object _obj)
        {
            if (null == _m_vActivity)
            {
                return;
            }
            int seconds = Mathf.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(_m_vActivity.endTime, TimeUtil.GetCurrentTimeByClient()));
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringByActivity(seconds));
        }
    }
}
