using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>What a reward window lists: the items given.</summary>
    public class CommonAwardInfo
    {
        public List<ItemReward> rewardList = new List<ItemReward>();
    }
}
