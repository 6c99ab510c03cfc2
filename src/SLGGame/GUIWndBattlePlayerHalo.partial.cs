/*
 * Keeps a halo count and the list of halo view item wrappers.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndBattlePlayerHalo
	{
		private int _m_HaloNum;
		private List<GUIWndHaloViewItem> _m_HaloViewItemList;
	}
}
