using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The king window.
	/// </summary>
	public class GUIWndKing : SLGBasicUIWnd<GUIWndKing, GUIMonoKing>
	{
		public GUIWndKing() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoKing.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoKing.objName; }
		}
	}
}
