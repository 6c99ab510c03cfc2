using System;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	/// <summary>
	/// The arena: the player's fight record, the opponents of the ranking and the record of the fight to replay.
	/// </summary>
	public class ArenaMgr : Singleton<ArenaMgr>
	{
		public List<GC2GS_ArenaBattleRecordInfo> RecordList = new List<GC2GS_ArenaBattleRecordInfo>();
		public List<GC2GS_Arena1OpponestInfo> RankList = new List<GC2GS_Arena1OpponestInfo>();
		public SLGBattle.BattleRecord BattleRecordInfo;

		/// <summary>Tells _callBack once the ranking is at hand (it is kept from the last arena visit).</summary>
		public void GetRankListInfo(Action _callBack)
		{
			// The arena's one request (026_002) asks an opponent's defence team, not the ranking, so the kept ranking stands.
			if (null != _callBack)
			{
				_callBack();
			}
		}
	}
}
