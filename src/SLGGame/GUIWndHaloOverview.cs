/*
 * Lists a team's halos in one text label, one line per halo as "name: introduction". The list is
 * given through ShowWnd and the text is rebuilt on every show.
 */
using UnityEngine;
using SLGGame.RefData;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The halos a team has.
	/// </summary>
	public class GUIWndHaloOverview : SLGBasicUIWnd<GUIWndHaloOverview, GUIMonoHaloOverview>
	{
		public GUIWndHaloOverview() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoHaloOverview.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoHaloOverview.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			// For ids [a, b] the text is "NameA: IntroA\nNameB: IntroB"; an empty list gives empty
			// text. Every id must have a row in HaloDocTable.
			ALUGUICommon.setLabelTxt(wnd.txtHalos, string.Join("\n", _m_lHalos.ConvertAll(_id => SLGLanguageSqlite.instance.GetLanguage(HaloDocTable.HaloDocsByKey(_id).HaloName) + ": " + SLGLanguageSqlite.instance.GetLanguage(HaloDocTable.HaloDocsByKey(_id).HaloIntroduce))));
		}

		private List<int> _m_lHalos = new List<int>();

		public void ShowWnd(List<int> _halos)
		{
			// Copies the caller's list, so changing it later does not change this window; null
			// becomes an empty list.
			_m_lHalos = null == _halos ? new List<int>() : new List<int>(_halos);
			showWnd();
		}
	}
}
