using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The treasure forge choice window.
	/// </summary>
	public class GUIWndBuildingTreasureForgeSelect : SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>
	{
		public GUIWndBuildingTreasureForgeSelect() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBuildingTreasureForgeSelect.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBuildingTreasureForgeSelect.objName; }
		}

		/// <summary>Opens over the current window (which comes back when this one returns).</summary>
		public void OpenWndEx()
		{
			OpenWnd();
		}
	}
}
