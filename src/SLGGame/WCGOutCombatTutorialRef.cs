using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// A forced (id below 1000) or common tutorial of the table: when it may start, where it
    /// happens, what it shows, and the id whose end uploads the chain's progress.
    /// </summary>
    public class WCGOutCombatTutorialRef
    {
        public int id;
        public WCGTutorialConditionGroupObj condition_group_obj;
        public WCGBattleTutorialLevelInfo tutorial_info;
        public List<WCGTutorialNodeID> end_node_id;
        public bool is_disenable;
        public int endId;
    }
}
