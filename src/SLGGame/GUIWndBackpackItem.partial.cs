using System;

namespace SLGGame
{
	public partial class GUIWndBackpackItem
	{
		/// <summary>Told this cell when it is tapped.</summary>
		public Action<GUIWndBackpackItem> _m_dClickItemDelegate;
	}
}
