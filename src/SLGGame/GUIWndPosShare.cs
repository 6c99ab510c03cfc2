/*
 * Shows a world map coordinate and the localized name of what stands there, in a window on the
 * addition layer. Each OpenWnd overload stores the position and a name, then calls showWnd.
 * _onShowWnd writes both labels from those two fields, so they must be set before the window
 * shows.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Shares a world map position: the coordinate and what stands there.
	/// </summary>
	public class GUIWndPosShare : SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>
	{
		private Vector2 _m_vPos;
		private string _m_sName = string.Empty;

		public GUIWndPosShare() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoPosShare.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoPosShare.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			// The int casts truncate toward zero, so the position (12.7, -3.4) shows as "12,-3".
			ALUGUICommon.setLabelTxt(wnd.txtPos, StringUtil.StringBuild(((int)_m_vPos.x).ToString(), ",", ((int)_m_vPos.y).ToString()));
			ALUGUICommon.setLabelTxt(wnd.txtName, _m_sName);
		}

		public void OpenWnd(Vector2 _pos, RadarSearchType _type)
		{
			_m_vPos = _pos;
			// Clears the name so one from an earlier opening is not shown again.
			_m_sName = string.Empty;
			showWnd(null);
		}

		public void OpenWnd(Vector2 _pos, GroundMapObjectRef _obj)
		{
			_m_vPos = _pos;
			// A null map object gives an empty name instead of a language lookup.
			_m_sName = null == _obj ? string.Empty : SLGLanguageSqlite.instance.getLanguage(_obj.name);
			showWnd(null);
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
