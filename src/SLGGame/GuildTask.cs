using System.Collections.Generic;

namespace SLGGame
{
	/// <summary>
	/// One daily goal of the guild: progress against its target and, per reward step, its state
	/// (0 not reached, 1 to claim, 2 claimed).
	/// </summary>
	public class GuildTask
	{
		public int taskId;
		public long progress;
		public List<long> targets = new List<long>();
		public List<int> rewardState = new List<int>();
	}
}
