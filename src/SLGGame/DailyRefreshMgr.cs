namespace SLGGame
{
	/// <summary>
	/// The counts that go back to 0 at the daily reset (donations, elite challenges): what the server last told
	/// the player's records (CharacterMgr.dailyRecordDic).
	/// </summary>
	public class DailyRefreshMgr : Singleton<DailyRefreshMgr>
	{
		public int GetDailyRefreshValue(DailyRefreshValueType _type)
		{
			int value;
			return Singleton<CharacterMgr>.instance.dailyRecordDic.TryGetValue((int)_type, out value) ? value : 0;
		}
	}
}
