using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The building job window.
	/// </summary>
	public class GUIWndBuildingSetJob : SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>
	{
		public GUIWndBuildingSetJob() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingSetJob.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingSetJob.objName; }
		}

		/// <summary>Opens over the current window (which comes back when this one returns).</summary>
		public void OpenWndEx()
		{
			OpenWnd();
		}
	}
}
