using GarvaFen;

namespace SLGGame
{
	/// <summary>One running event in the event list: its name, its time span and a red dot until it is viewed.</summary>
	public class GUIWndActivityItem : _ATALBasicUISubWnd<GUIMonoActivityItem>
	{
		public GUIWndActivityItem(GUIMonoActivityItem _wnd) : base(_wnd)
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
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		public void SetData(ActivityGroup _activity)
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("ActivityName_", _activity.activityType)));
			ALUGUICommon.setLabelTxt(wnd.txtTime, StringUtil.StringBuild(_activity.beginTime.ToString("yyyy/MM/dd"), " - ", _activity.endTime.ToString("yyyy/MM/dd")));
			ALUGUICommon.setGameObjEnable(wnd.goRedIcon, !_activity.isClicked);
		}
	}
}
