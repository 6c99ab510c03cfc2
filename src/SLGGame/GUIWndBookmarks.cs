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
