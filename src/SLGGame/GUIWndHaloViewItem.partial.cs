/*
 * Declares the icon and soldier attribute fields of halo view rows.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndHaloViewItem
	{
		private WCGGuiWndSprite _m_HaloIcon;
		private List<GUIWndSoliderAttribute> _m_SoliderAttributeList;
	}
}
