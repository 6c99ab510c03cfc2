using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// One mail: who and when, the text, the coordinate it speaks of, the items and resources it carries, and for
	/// a battle report the players and the recorded teams. Mail text travels as UTF-8 bytes (GetBytes).
	/// </summary>
	public class MailInfo
	{
		public long sId;
		public long detailsID;
		public bool isRead;
		public bool isCollect;
		public string subTitle;
		public string content;
		public DateTime sTime;
		public Vector2 coordinate;
		public int monsterID = -1;
		public List<ItemInfo> resList = new List<ItemInfo>();
		public List<ItemInfo> itemList = new List<ItemInfo>();
		public List<int> soldiersIds = new List<int>();
		public List<int> deadWoundedSoldierNums = new List<int>();
		public MailPlayerBaseInfo playerInfo;
		public MailPlayerBaseInfo enemyPlayerBaseInfo;
		public List<MailPlayerBaseInfo> spyPlayerBaseInfoList = new List<MailPlayerBaseInfo>();
		public SLGBattle.MailDataRecord mailDataRecord;
		public List<SLGBattle.TeamServerData> spyTeamServerData = new List<SLGBattle.TeamServerData>();
		/// <summary>The report row of a battle or spy mail: its kind and background image.</summary>
		public BattleReport battleReport;
		/// <summary>Whether the server's details (011_003) came.</summary>
		public bool hasDetails;

		/// <summary>Hands the mail with its details to _callBack: at once when held, else when the server's answer comes.</summary>
		public void GetMailDetails(Action<MailInfo> _callBack)
		{
			if (!hasDetails)
			{
				Singleton<MailMgr>.instance.RequestMailDetails(this, _callBack);
				return;
			}
			if (null != _callBack)
			{
				_callBack(this);
			}
		}

		public static byte[] GetBytes(string _text)
		{
			return Encoding.UTF8.GetBytes(_text ?? string.Empty);
		}
	}
}
