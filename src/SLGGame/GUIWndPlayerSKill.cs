/*
 * Opens the player's talent window on one talent type, whose name comes from the
 * MasterSkillTypeDoc table; the close button goes through OnReturn.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The player's talent window, opened on a talent page.
	/// </summary>
	public class GUIWndPlayerSKill : SLGBasicUIWnd<GUIWndPlayerSKill, GUIMonoPlayerSKill>
	{
		public GUIWndPlayerSKill() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoPlayerSKill.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoPlayerSKill.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(_m_iTalentType).ScienceName));
		}

		private int _m_iTalentType;

		public void OpenWnd(int _talentType)
		{
			// Set before OpenWnd, because _onShowWnd looks up the name by this type.
			_m_iTalentType = _talentType;
			OpenWnd();
		}
	}
}
