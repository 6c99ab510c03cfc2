using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndMobInfo
    {
        private GUIWndItemReceiveGrid _m_wRewardGrid;
        private WCGGuiWndSprite imgMobIcon;
        private Vector2 coordinate;
        private List<int> itemIdList;
    }
}
