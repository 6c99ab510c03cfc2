namespace SLGGame
{
    /// <summary>
    /// A way from one tutorial node to another: the button to press (detailPath) and the tutorial
    /// step that points at it.
    /// </summary>
    public class WCGTutoriaEdgeRef
    {
        public int id;
        public WCGTutorialNodeID start_node_id;
        public WCGTutorialNodeID end_node_id;
        public WCGBattleTutorialLevelInfo tutorial_info;
        public string detailPath;
        public string clickEvent;
    }
}
