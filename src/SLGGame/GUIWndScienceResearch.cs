/*
 * Shows the localized name of one science. OpenWnd(int) stores the id and then calls the base
 * parameterless OpenWnd, and _onShowWnd looks that id up in ScienceTypeDocTable.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The research window of one science.
	/// </summary>
	public class GUIWndScienceResearch : SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>
	{
		public GUIWndScienceResearch() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoScienceResearch.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoScienceResearch.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(ScienceTypeDocTable.ScienceTypeDocsByKey(_m_iScienceId).ScienceName));
		}

		private int _m_iScienceId;

		public void OpenWnd(int _scienceId)
		{
			// The id is set before opening because _onShowWnd reads it.
			_m_iScienceId = _scienceId;
			OpenWnd();
		}
	}
}
