/*
 * State of the VIP window: its icon sprite, the left and right item lists (created empty), the
 * current Vip data, and the shown and maximum levels.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GUIWndVip
    {
        private WCGGuiWndSprite _m_VipIcon;
        private List<GUIWndVipItem> _m_LeftVipItem = new List<GUIWndVipItem>();
        private List<GUIWndVipItem> _m_RightVipItem = new List<GUIWndVipItem>();
        private Vip curData;
        private int showLevel;
        private int maxVipLevel;
    }
}
