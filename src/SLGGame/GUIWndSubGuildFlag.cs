/*
 * Draws a guild flag as three layered sprites: frame, colour and icon. Each wrapper exists only if
 * its image does. SetGuildFlag splits a whole flag string and sets the layers in that order, while
 * the three single setters change one layer each. _each runs reset and discard over whichever
 * wrappers exist.
 */
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// A guild flag drawn from its three parts, frame, colour and icon; the flag string is
	/// "frameMain:frameSub;colorMain:colorSub;iconMain:iconSub".
	/// </summary>
	public class GUIWndSubGuildFlag : _ATALBasicUISubWnd<GUIMonoSubGuildFlag>
	{
		private WCGGuiWndSprite _m_wFrame;
		private WCGGuiWndSprite _m_wColor;
		private WCGGuiWndSprite _m_wIcon;

		public GUIWndSubGuildFlag(GUIMonoSubGuildFlag _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			_m_wFrame = null == wnd.imgFrame ? null : new WCGGuiWndSprite(wnd.imgFrame);
			_m_wColor = null == wnd.imgColor ? null : new WCGGuiWndSprite(wnd.imgColor);
			_m_wIcon = null == wnd.imgIcon ? null : new WCGGuiWndSprite(wnd.imgIcon);
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			// Reset only releases textures and keeps the wrappers for reuse; discard drops them.
			_each(x => x.discardTexture());
		}

		protected override void _onDiscard()
		{
			_each(x => x.discard());
			_m_wFrame = _m_wColor = _m_wIcon = null;
		}

		private void _each(System.Action<WCGGuiWndSprite> _action)
		{
			// Null wrappers are skipped, so a layer whose image was missing is ignored everywhere.
			foreach (WCGGuiWndSprite sprite in new[] { _m_wFrame, _m_wColor, _m_wIcon })
			{
				if (null != sprite)
				{
					_action(sprite);
				}
			}
		}

		/// <summary>Draws a whole flag string; a part that does not read as "main:sub" is left as it was.</summary>
		public void SetGuildFlag(string _flagInfo)
		{
			if (string.IsNullOrEmpty(_flagInfo))
			{
				return;
			}
			string[] parts = _flagInfo.Split(';');
			WCGGuiWndSprite[] sprites = { _m_wFrame, _m_wColor, _m_wIcon };
			// Parts beyond the third are ignored, and layers without a part keep their old
			// texture. For example, "1:2;3:4" sets the frame to (1,2) and the colour to (3,4) and
			// leaves the icon alone.
			for (int i = 0; i < parts.Length && i < sprites.Length; i++)
			{
				string[] ids = parts[i].Split(':');
				int mainId;
				int subId;
				// A part such as "5" or "5:x" fails this test and leaves its layer unchanged.
				if (null != sprites[i] && ids.Length == 2 && int.TryParse(ids[0], out mainId) && int.TryParse(ids[1], out subId))
				{
					sprites[i].setTexture(mainId, subId);
				}
			}
		}

		public void SetGuildFlagFrame(int _mainId, int _subId)
		{
			if (null != _m_wFrame)
			{
				_m_wFrame.setTexture(_mainId, _subId);
			}
		}

		public void SetGuildFlagColor(int _mainId, int _subId)
		{
			if (null != _m_wColor)
			{
				_m_wColor.setTexture(_mainId, _subId);
			}
		}

		public void SetGuildFlagIcon(int _mainId, int _subId)
		{
			if (null != _m_wIcon)
			{
				_m_wIcon.setTexture(_mainId, _subId);
			}
		}
	}
}
