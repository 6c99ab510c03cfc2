using GarvaFen;
using UnityEngine;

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

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}

		/// <summary>Opens over the current window (which comes back when this one returns).</summary>
		public void OpenWndEx()
		{
			OpenWnd();
		}
	}
}
