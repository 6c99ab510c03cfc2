/*
 * One A* node: grid cell, cost G, heuristic H, parent link; F is G plus H.
 */
namespace SLGGame
{
    public class AStarPoint
    {
        public int x;
        public int y;
        public int G;//F=G+H,由起点到指定节点的实际路径
        public int H;//启发函数，当前节点到目标节点的估计距离
        public AStarPoint father;//当前节点的前驱节点，用于回溯整个路径
 
        public int F { get {return this.G + this.H;} }
 
    }
}
