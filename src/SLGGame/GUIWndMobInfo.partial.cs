using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndMobInfo
    {
        private WCGGuiWndSprite imgMobIcon;
        private GUIWndItemReceiveGrid _m_wRewardGrid;
        /// <summary>The reward item ids shown, reused between monsters.</summary>
        private List<int> itemIdList;
        /// <summary>The tile of the monster shown.</summary>
        private Vector2 coordinate;
    }
}
