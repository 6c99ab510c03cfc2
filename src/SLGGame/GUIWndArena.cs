using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The arena window.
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
	}
}
