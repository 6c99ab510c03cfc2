/*
 * Holds the viewed player's info, uid, guild id, level, block flag, head sprite and return
 * callback.
 */
using System;

namespace SLGGame
{
    public partial class GUIWndPlayerInfoView
    {
        private WCGGuiWndSprite _m_wSprite;
        private PlayerBaseInfo playerInfo;
        private long _m_vPlayerUid;
        private long _m_vGuildId;
        private int level;
        private bool isBlock;
        private Action returnAction;
    }
}
