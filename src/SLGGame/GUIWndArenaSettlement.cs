using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The result screen of an arena battle.
	/// </summary>
	public class GUIWndArenaSettlement : SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>
	{
		public GUIWndArenaSettlement() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoArenaSettlement.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoArenaSettlement.objName; }
		}
	}
}
