/*
 * The allocation grid keeps its team info and the hero group list it shows.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndTeamAllocateGrid
    {
        private BattleTeamInfo _m_TeamInfo;
        private List<TeamAllocateGroup> _m_lHeroInfoList;
    }
}
