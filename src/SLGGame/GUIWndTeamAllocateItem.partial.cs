/*
 * State of one hero's allocation row: hero icon, arm and soldier frame sprites, and the server
 * soldier info. It also keeps the soldier ID list with a current index, the hero, soldier and
 * troop values, actor and level records, and the max, old and selected counts.
 */
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GUIWndTeamAllocateItem
    {
        private GUIWndHeroIconItem gUIWndHeroIconItem;
        private WCGGuiWndSprite armIcon;
        private WCGGuiWndSprite soldierFrameIcon;
        private GC2GS_ActorSoldierInfo _m_ActorSoldierInfo;
        private List<int> _m_SoliderIDList;
        private int _m_CurIndex;
        private int _m_HeroID;
        private int _m_SoilderID;
        private int _m_Troop;
        private Actor actorData;
        private ActorLvl armLevelData;
        private float maxNum;
        private int oldNum;
        private int selectNum;
    }
}
