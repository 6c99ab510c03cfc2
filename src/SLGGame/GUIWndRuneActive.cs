/*
 * Rune activation window on the normal layer, built from its mono prefab; its close button goes
 * back through OnReturn.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The window that activates a hero's rune.
	/// </summary>
	public class GUIWndRuneActive : SLGBasicUIWnd<GUIWndRuneActive, GUIMonoRuneActive>
	{
		public GUIWndRuneActive() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoRuneActive.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoRuneActive.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
		}
	}
}
