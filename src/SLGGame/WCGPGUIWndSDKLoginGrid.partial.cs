/*
 * Keeps one window item for each login platform in the grid.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class WCGPGUIWndSDKLoginGrid
    {
        private List<WCGPGUIWndSDKLoginGridItem> _m_lItemList;
    }
}
