using UnityEngine;

namespace SLGGame
{
    public partial class MonsterExhibitionMono
    {
        /// <summary>The object showing the monster, its model (animations) and the player of them.</summary>
        public GameObject MonsterExhibition;
        public WCGSOModel WCGModel;
        public WCGSpriteAnim actorAnim;
    }
}
