/*
 * Shows an apparatus entry's translated name and a level in a window on the ADDITION layer.
 * OpenWnd stores the type, id and level, then calls showWnd, whose _onShowWnd reads the stored id
 * and level. The close button hides the window.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The details of one apparatus (or science, astrology) level.
	/// </summary>
	public class GuiWndApparatusInfo : SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>
	{
		public GuiWndApparatusInfo() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GuiMonoApparatusInfo.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GuiMonoApparatusInfo.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			// The ArmyApparatusTable row is found by _m_iId, and its Appname language key is
			// translated through SLGLanguageSqlite.
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(ArmyApparatusTable.ArmyApparatussByKey(_m_iId).Appname));
			ALUGUICommon.setLabelTxt(wnd.txtLevel, _m_iLevel);
		}

		private EArmsType _m_eType;
		private int _m_iId;
		private int _m_iLevel;

		public void OpenWnd(EArmsType _type, int _id, int _level)
		{
			_m_eType = _type;
			_m_iId = _id;
			_m_iLevel = _level;
			showWnd();
		}
	}
}
