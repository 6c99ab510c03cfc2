/*
 * Holds a battle report mail's state: the mail and its id, the result, the enemy's name, both
 * sides' player panels, spy panels, and the lists of dead soldiers, resources and rewards.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndMailBattleRecord
    {
        private WCGGuiWndSprite _m_wSpecIcon;
        private List<GUIWndSoliderDieItem> _m_SoliderDieItemList;
        private List<GUIWndSubSpiedOnItem> _m_wResList;
        private List<GUIWndBackpackItem> _m_wRewardList;
        private List<GUIWndSubSpiedOnItem> _m_wSpyResList;
        private GUIWndBattleDetailPlayInfo _m_MyPlayInfo;
        private GUIWndBattleDetailPlayInfo _m_EnemyPlayInfo;
        private List<GUIWndBattleDetailPlayInfo> _m_vSpyPlayInfoList;
        private MailInfo _m_vMailInfo;
        private long _m_MailInfoID;
        private MailBattleResult _m_BattleResult;
        private string _m_EnemyName;
    }
}
