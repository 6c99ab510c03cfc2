using GarvaFen;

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

		public void OpenBookmarksViewWnd()
		{
			OpenWnd();
		}
	}
}
