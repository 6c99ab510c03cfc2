/*
 * Research window for one astrology passive type. OpenWnd(int) stores the type before opening, and
 * each show looks that type up in AstrologyTypeDocTable to set the localized name, so the type
 * must be set through that overload first.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The research window of one astrology passive.
	/// </summary>
	public class GUIWndAstrologyResearch : SLGBasicUIWnd<GUIWndAstrologyResearch, GUIMonoAstrologyResearch>
	{
		public GUIWndAstrologyResearch() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoAstrologyResearch.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoAstrologyResearch.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(AstrologyTypeDocTable.AstrologyTypeDocsByKey(_m_iPassiveType).AstrologyName));
		}

		private int _m_iPassiveType;

		public void OpenWnd(int _passiveType)
		{
			// Stored before OpenWnd so that _onShowWnd reads this type and not the previous one.
			_m_iPassiveType = _passiveType;
			OpenWnd();
		}
	}
}
