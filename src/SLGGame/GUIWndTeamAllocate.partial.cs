/*
 * Troop allocation window state: its item rows, the team ID and team info, and a total weight.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndTeamAllocate
    {
        private List<GUIWndTeamAllocateItem> _m_TeamAllocateItemList = new List<GUIWndTeamAllocateItem>();
        private int _m_TeamID;
        private BattleTeamInfo _m_TeamInfo;
        private float _m_AllWeight;
    }
}
