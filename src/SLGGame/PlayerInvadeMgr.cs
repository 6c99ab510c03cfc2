using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// Enemy marches heading for the player's city, by march id.
    /// </summary>
    public class PlayerInvadeMgr : Singleton<PlayerInvadeMgr>
    {
        public List<long> invadeMarchList = new List<long>();

        public int InvadeCount
        {
            get { return invadeMarchList.Count; }
        }
    }
}
