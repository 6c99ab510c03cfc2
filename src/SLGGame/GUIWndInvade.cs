using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The invasion window.
	/// </summary>
	public class GUIWndInvade : SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>
	{
		public GUIWndInvade() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoInvade.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoInvade.objName; }
		}

		public void OpenWindow()
		{
			OpenWnd();
		}
	}
}
