/*
 * Fills one arena record line from a server record. SetInfo writes the opponent name, the
 * localized win or loss text, the signed rank change and the formatted time, and shows the attack
 * or defence marker; the lifecycle hooks do nothing.
 */
using GarvaFen;
using GC2GS;

namespace SLGGame
{
	/// <summary>One arena fight of the record: the opponent, attack or defence, won or lost, and the rank it moved.</summary>
	public class GUIWndArenaRecordGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoArenaRecordGridItem>
	{
		public GUIWndArenaRecordGridItem(GUIMonoArenaRecordGridItem _wnd) : base(_wnd)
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

		public void SetInfo(GC2GS_ArenaBattleRecordInfo _info)
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, _info.getName());
			ALUGUICommon.setLabelTxt(wnd.txtResult, SLGLanguageSqlite.instance.GetLanguage(_info.getIsWin() ? "ArenaWin" : "ArenaLost"));
			int change = _info.getRankChange();
			// Only positive changes get a leading plus: 5 shows "+5", -3 shows "-3" and 0 shows
			// "0".
			ALUGUICommon.setLabelTxt(wnd.txtRankChange, change > 0 ? StringUtil.StringBuild("+", change) : change.ToString());
			ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.GetDataTime(_info.getTime()).ToString("yyyy/MM/dd HH:mm"));
			ALUGUICommon.setGameObjEnable(wnd.goAttack, _info.getIsAttack());
			// Both markers come from the same flag, so exactly one of them is enabled.
			ALUGUICommon.setGameObjEnable(wnd.goDefend, !_info.getIsAttack());
		}
	}
}
