/*
 * Lets the player type an X and a Y coordinate and jump there. The start values come from
 * SetCoordinate and are shown on each show. "Go" checks both fields with WorldMapMgr before it
 * hides the window and moves the map.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Types a map coordinate and goes there; it opens on the coordinate the map shows.
	/// </summary>
	public class GUIWndInputCoordinates : SLGBasicUIWnd<GUIWndInputCoordinates, GUIMonoInputCoordinates>
	{
		/// <summary>
		/// Starting texts for the X and Y fields; both stay empty until SetCoordinate is called.
		/// </summary>
		private string _m_sX = string.Empty;
		private string _m_sY = string.Empty;

		public GUIWndInputCoordinates() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoInputCoordinates.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoInputCoordinates.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnGo, OnClickGo);
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.inputX, _m_sX);
			ALUGUICommon.setLabelTxt(wnd.inputY, _m_sY);
		}

		/// <summary>The coordinate the fields start with.</summary>
		public void SetCoordinate(string _x, string _y)
		{
			// Null becomes empty, so a field is never given null.
			_m_sX = _x ?? string.Empty;
			_m_sY = _y ?? string.Empty;
			// If the window is already open, the fields update at once; otherwise the next show
			// fills them.
			if (isShow && null != wnd)
			{
				_onShowWnd();
			}
		}

		private void OnClickGo(GameObject _go)
		{
			// Both fields must pass; if either fails, a tip is shown and the window stays open.
			if (!Singleton<WorldMapMgr>.instance.ValidateCoordinate(wnd.inputX.text) || !Singleton<WorldMapMgr>.instance.ValidateCoordinate(wnd.inputY.text))
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("InputCoordinatesError"));
				return;
			}
			// Hides the window before the map moves.
			hideWnd();
			// The texts "120" and "45" give Vector2(120, 45).
			Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(int.Parse(wnd.inputX.text), int.Parse(wnd.inputY.text)));
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
