/*
 * Shows a campaign level's localized name and level number in a popup. OpenLevelWnd must store the
 * level before calling showWnd, because _onShowWnd reads _m_vLevel to fill both labels.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The details of one campaign level before the fight.
	/// </summary>
	public class GUIWndDungeonInfo : SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>
	{
		public GUIWndDungeonInfo() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoDungeonInfo.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoDungeonInfo.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(_m_vLevel.Name));
			ALUGUICommon.setLabelTxt(wnd.txtLevelNum, _m_vLevel.LevelNum);
		}

		private LevelDoc _m_vLevel;

		public void OpenLevelWnd(LevelDoc _level)
		{
			_m_vLevel = _level;
			showWnd();
		}
	}
}
