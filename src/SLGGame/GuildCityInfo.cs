using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// A world city the guild owns: its table row, its level row, and the state it is in with the seconds left
	/// (stateRemain counts down while the city row shows it).
	/// </summary>
	public class GuildCityInfo
	{
		public int sid;
		public int serverId;
		public int level;
		public int state;
		public int stateRemain;
		public bool isAbandoning;
		public GrandMapCity refData;
		public GrandMapCityLevelInfo refDataLevel;

		public void SetLevel(int _level)
		{
			level = _level;
			refDataLevel = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(TransitionUtil.GetGrandMapCityLevelInfoID(refData.CityType, _level));
		}
	}
}
