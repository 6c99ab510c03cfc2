using UnityEngine;

namespace SLGGame
{
    public partial class MarchingShowMono
    {
        /// <summary>The marker's look for my, my guild's and others' marches.</summary>
        public WCGSOModel SelfModel;
        public WCGSOModel GuildModel;
        public WCGSOModel EnemyModel;
        public WCGSpriteAnim actorAnim;

        private WCGSOModel _m_CurModel;
        private MarchingPathMono _m_MarchingMono;
    }
}
