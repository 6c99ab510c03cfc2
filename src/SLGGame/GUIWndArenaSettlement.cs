/*
 * Arena fight result window on the addition layer; it only supplies its mono's asset path and
 * object name and has no handlers of its own.
 */
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The arena fight result.
	/// </summary>
	public class GUIWndArenaSettlement : SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>
	{
		public GUIWndArenaSettlement() : base(EALUIWndLayer.ADDITION)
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
