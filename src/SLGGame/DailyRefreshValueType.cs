/*
 * Daily refreshed counters: elite challenge times (0) and guild donations (1).
 */
namespace SLGGame
{
	using UnityEngine;

	public enum DailyRefreshValueType
	{
		EliteChallengeTimes = 0,
		GuildDonate = 1
	}
}
