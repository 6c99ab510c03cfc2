using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The player's power window.
	/// </summary>
	public class GUIWndPlayerStrengthPoint : SLGBasicUIWnd<GUIWndPlayerStrengthPoint, GUIMonoPlayerStrengthPoint>
	{
		public GUIWndPlayerStrengthPoint() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoPlayerStrengthPoint.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoPlayerStrengthPoint.objName; }
		}
	}
}
