/*
 * Arena ranking window: on init it wraps the mono's rank grid and wires close to OnReturn. Each
 * show asks ArenaMgr for the rank list and fills the grid from it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The arena window: the ranking's opponents (ArenaMgr's rank list), a line each.
	/// </summary>
	public class GUIWndArena : SLGBasicUIWnd<GUIWndArena, GUIMonoArena>
	{
		public GUIWndArena() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoArena.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoArena.objName; }
		}

		private GUIWndArenaRankGrid _m_wRankGrid;

		protected override void _onWndInitDone()
		{
			_m_wRankGrid = new GUIWndArenaRankGrid(wnd.rankGrid);
			_m_wRankGrid.showWnd();
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		protected override void _onShowWnd()
		{
			// The grid is filled inside the callback, so RankList is read only after the request
			// has answered.
			Singleton<ArenaMgr>.instance.GetRankListInfo(() => _m_wRankGrid.RefreshListData(Singleton<ArenaMgr>.instance.RankList));
		}
	}
}
