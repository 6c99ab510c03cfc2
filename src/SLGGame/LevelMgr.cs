using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p013_MainCityOp;
using GC2GS.p016_LevelOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// The player's levels: the cleared ones with their stars, which are open (every level before them
	/// cleared), the seignior map being fought and the areas held; it sends a won level (and a won seignior
	/// map) to the game server and keeps what the win gave (hero experience, prizes).
	/// </summary>
	public class LevelMgr : Singleton<LevelMgr>
	{
		private int _m_iSeigniorMapID;
		private Dictionary<int, LevelProgressInfo> _m_dProgressDic = new Dictionary<int, LevelProgressInfo>();
		private List<int> _m_lAreaList = new List<int>();
		private List<GC2GS_ActorExp> _m_lActorExpList = new List<GC2GS_ActorExp>();
		private List<LevelReward> _m_lCommitPrize = new List<LevelReward>();
		private Action _m_dCommitCallBack;

		public int CurSeigniorMapID
		{
			get { return _m_iSeigniorMapID; }
		}

		public void SetSeigniorMapID(int _mapID)
		{
			_m_iSeigniorMapID = _mapID;
		}

		/// <summary>
		/// Null for a level not cleared.
		/// </summary>
		public LevelProgressInfo GetLevelProgress(int _levelID)
		{
			LevelProgressInfo info;
			_m_dProgressDic.TryGetValue(_levelID, out info);
			return info;
		}

		public List<GC2GS_ActorExp> GetActorExpList()
		{
			return _m_lActorExpList;
		}

		public List<LevelReward> GetLevelCommitPrize()
		{
			return _m_lCommitPrize;
		}

		/// <summary>
		/// Open when every level before it is cleared; a closed one can say so in a tip.
		/// </summary>
		public bool IsOpenLevel(LevelDoc _level, bool _showTip)
		{
			for (int i = 0; i < _level.PreLevelIDLength; i++)
			{
				if (null == GetLevelProgress(_level.PreLevelID(i)))
				{
					if (_showTip)
					{
						GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("LevelClearancePreTips"));
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The first open level of the kind not cleared yet (the last open one when all are cleared); 0 when
		/// none is open.
		/// </summary>
		public int GetCurrentOpenLevel(EnumDungeonsType _type)
		{
			int lastOpen = 0;
			for (int i = 0; i < LevelDocTable.Count; i++)
			{
				LevelDoc level = LevelDocTable.LevelDocs(i);
				if (level.DungeonsType != _type || !IsOpenLevel(level, false))
				{
					continue;
				}
				if (null == GetLevelProgress(level.Id))
				{
					return level.Id;
				}
				lastOpen = level.Id;
			}
			return lastOpen;
		}

		/// <summary>
		/// How many levels of the kind are cleared; -1 when none of them is open yet.
		/// </summary>
		public int SceneProgress(EnumDungeonsType _type)
		{
			if (GetCurrentOpenLevel(_type) == 0)
			{
				return -1;
			}
			int cleared = 0;
			foreach (LevelProgressInfo info in _m_dProgressDic.Values)
			{
				if (LevelDocTable.LevelDocsByKey(info.levelId).DungeonsType == _type)
				{
					cleared++;
				}
			}
			return cleared;
		}

		/// <summary>
		/// A star reward is waiting once the stars of the cleared levels reach one of the general table's star counts.
		/// </summary>
		public bool IsHaveLevelStarReward()
		{
			int stars = 0;
			foreach (LevelProgressInfo info in _m_dProgressDic.Values)
			{
				stars += info.evaluate;
			}
			for (int i = 0; i < GeneralTable.Instance.LevelStarRewardLength; i++)
			{
				if (stars >= GeneralTable.Instance.LevelStarReward(i))
				{
					return true;
				}
			}
			return false;
		}

		public void Recv_100_034_AreaListNoticeRes(GC2GS_100_034_AreaListNoticeRes _msg)
		{
			_m_lAreaList = null == _msg.getAreaList() ? new List<int>() : _msg.getAreaList();
		}

		/// <summary>
		/// Records the win with its stars (the best kept), sends it, and calls back when the server has
		/// answered with what the win gave.
		/// </summary>
		public void Send_GCWriter_016_006_LevelCommit(int _type, int _star, int _levelID, int _teamID, Action _callBack)
		{
			LevelProgressInfo info = GetLevelProgress(_levelID);
			if (null == info)
			{
				info = new LevelProgressInfo();
				info.levelId = _levelID;
				_m_dProgressDic.Add(_levelID, info);
			}
			info.evaluate = Math.Max(info.evaluate, _star);
			_m_lActorExpList = new List<GC2GS_ActorExp>();
			_m_lCommitPrize = new List<LevelReward>();
			_m_dCommitCallBack = _callBack;
			GC2GS_016_006_LevelCommit msg = new GC2GS_016_006_LevelCommit();
			msg.setType(_type);
			msg.setStar(_star);
			msg.setLevelId(_levelID);
			msg.setTeamId(_teamID);
			WCGGSClientListener.instance.sendMesByLog(msg);
		}

		/// <summary>
		/// The server's answer to the level commit: what the win gave is kept, then the commit's caller goes on.
		/// </summary>
		public void Recv_016_006_LevelCommitRes(GC2GS_016_006_LevelCommitRes _msg)
		{
			_m_lActorExpList = _msg.getActorExpList();
			foreach (GC2GS_ItemInfo prize in _msg.getPrizeList())
			{
				_m_lCommitPrize.Add(new LevelReward { ItemId = prize.getItemId(), Num = prize.getCount() });
			}
			Action callBack = _m_dCommitCallBack;
			_m_dCommitCallBack = null;
			if (null != callBack)
			{
				callBack();
			}
		}

		/// <summary>
		/// The seignior map being fought is won: it joins the areas held and goes to the server.
		/// </summary>
		public void Send_GCWriter_013_011_UpdateArea()
		{
			if (!_m_lAreaList.Contains(_m_iSeigniorMapID))
			{
				_m_lAreaList.Add(_m_iSeigniorMapID);
			}
			GC2GS_013_011_UpdateArea msg = new GC2GS_013_011_UpdateArea();
			msg.setAreaId(_m_iSeigniorMapID);
			WCGGSClientListener.instance.sendMesByLog(msg);
		}
	}
}
