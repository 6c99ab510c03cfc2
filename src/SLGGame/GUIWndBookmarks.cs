/*
 * Bookmark window on the addition layer. OpenBookmarksWnd stores the bookmark info and the edit
 * flag, then shows the window; each show writes the bookmark's name and its position as "x,y", and
 * close hides the window.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Saves a map position as a bookmark.
	/// </summary>
	public class GUIWndBookmarks : SLGBasicUIWnd<GUIWndBookmarks, GUIMonoBookmarks>
	{
		public GUIWndBookmarks() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBookmarks.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBookmarks.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, _m_vInfo.getName());
			// For example, a position of 120 and 45 shows "120,45".
			ALUGUICommon.setLabelTxt(wnd.txtPos, _m_vInfo.getPos().getX() + "," + _m_vInfo.getPos().getY());
		}

		private GC2GS.GC2GS_BookmarkInfo _m_vInfo;
		private bool _m_bEdit;

		public void OpenBookmarksWnd(GC2GS.GC2GS_BookmarkInfo _info, bool _isEdit)
		{
			_m_vInfo = _info;
			_m_bEdit = _isEdit;
			showWnd();
		}
	}
}
