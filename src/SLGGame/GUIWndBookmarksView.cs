/*
 * Bookmark list window on the normal layer; it wires close to OnReturn, and OpenBookmarksViewWnd
 * only calls OpenWnd.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The list of saved map bookmarks.
	/// </summary>
	public class GUIWndBookmarksView : SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>
	{
		public GUIWndBookmarksView() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBookmarksView.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBookmarksView.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		/// <summary>
		/// Behaves the same as OpenWnd; nothing is stored before opening.
		/// </summary>
		public void OpenBookmarksViewWnd()
		{
			OpenWnd();
		}
	}
}
