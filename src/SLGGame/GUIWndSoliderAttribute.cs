/*
 * Fills one attribute line from a StructAttribute. The name is the language entry keyed by
 * "Attribute_" followed by the attribute type. The value gets a leading plus, so 15 shows "+15".
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>One attribute a halo gives: its name and "+value".</summary>
	public class GUIWndSoliderAttribute : _ATALBasicUISubWnd<GUIMonoSoliderAttribute>
	{
		public GUIWndSoliderAttribute(GUIMonoSoliderAttribute _wnd) : base(_wnd)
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

		public void InitHero(StructAttribute _attribute)
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("Attribute_", _attribute.Type)));
			ALUGUICommon.setLabelTxt(wnd.txtValue, StringUtil.StringBuild("+", _attribute.Value));
		}
	}
}
