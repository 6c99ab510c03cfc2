using GarvaFen;

namespace SLGGame
{
	/// <summary>One property row: its name, the value now and the value after the upgrade.</summary>
	public class GUIWndPropertyItem : _ATALBasicUISubWnd<GUIMonoPropertyItem>
	{
		public GUIWndPropertyItem(GUIMonoPropertyItem _wnd) : base(_wnd)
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

		public void setParentGo(bool _show)
		{
			ALUGUICommon.setGameObjEnable(wnd.goParent, _show);
		}

		/// <summary>The arrow towards the next value.</summary>
		public void setImageGo(bool _show)
		{
			ALUGUICommon.setGameObjEnable(wnd.goImage, _show);
		}

		public void setContent(string _name, string _value, string _nextValue)
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, _name);
			ALUGUICommon.setLabelTxt(wnd.txtValue, _value);
			ALUGUICommon.setLabelTxt(wnd.txtNextValue, _nextValue);
		}
	}
}
