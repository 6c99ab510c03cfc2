using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// An optional tutorial: a highlight on a button (path under window MonoName) and a tip, when
    /// its conditions hold on one of its nodes.
    /// </summary>
    public class OptionalTutorialRef
    {
        public int id;
        public WCGTutorialConditionGroupObj condition_group_obj;
        public List<WCGTutorialNodeID> end_node_id;
        public bool is_disenable;
        public int endId;
        public string tipKey;
        public string MonoName;
        public string path;
    }
}
