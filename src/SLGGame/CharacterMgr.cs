/*
 * Holds the player's own account state in one singleton and keeps it in step with the server.
 * Requests for account info and renaming go out through the game-server client listener. The
 * Recv_100_* handlers overwrite the matching fields from server notices, and most of them then
 * broadcast an SlgMsgType message so views can refresh. Buff end times are stored as absolute
 * times and turned into seconds left against the client clock on each query. PlayerId stays 0
 * until SetPlayerID copies the account UID.
 */
using System.Collections.Generic;
using GC2GS.p100_NoticeOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The player's own data: name, level, VIP, power, guild, city position, queues and buffs,
    /// kept up to date by the server's notices.
    /// </summary>
    public class CharacterMgr : Singleton<CharacterMgr>
    {
        /// <summary>
        /// BattleTeamMgr reads this to pick the player's marches from the world map, so it must be
        /// set before those marches are rebuilt.
        /// </summary>
        public long PlayerId { get; set; }
        public string PlayerName { get; set; } = string.Empty;
        public int PlayerLevel { get; set; } = 1;
        public long PlayerExp { get; set; }
        public int VipLevel { get; set; }
        public int VipExp { get; set; }
        public long Power { get; set; }
        public int HeadId { get; set; } = 1;
        public int Icon { get; set; } = 1;
        public int MilitaryRank { get; set; }
        public long GuildId { get; set; }
        public string GuildName { get; set; } = string.Empty;
        public string GuildCode { get; set; } = string.Empty;
        public int CurServerId { get; set; }
        public int ReNameTimes { get; set; }
        public long NextGuildJoinTime { get; set; }
        public Vector2 Pos { get; set; }
        /// <summary>
        /// UpdateCountNum overwrites this whenever the BldgQueue counter arrives, so the default of
        /// 1 holds only until then.
        /// </summary>
        public int HoldUpgradeNum { get; set; } = 1;
        public int HoldArmsBuildingNum { get; set; } = 1;
        /// <summary>Seconds of upgrade time that may be finished for free.</summary>
        public int FreeTime { get; set; }
        public bool FirstBlind { get; private set; }
        public bool isFirstMonster;
        public List<int> HitMonsterIdList = new List<int>();
        /// <summary>Buff type to its end time (server seconds).</summary>
        public Dictionary<int, long> buffEndTimeDic = new Dictionary<int, long>();
        /// <summary>
        /// Counter value by counter type, written by UpdateCountNum; a later value for the same
        /// type replaces the earlier one.
        /// </summary>
        public Dictionary<int, int> counterDic = new Dictionary<int, int>();
        public Dictionary<int, int> dailyRecordDic = new Dictionary<int, int>();
        /// <summary>
        /// Level by group id, filled by Recv_100_019 without any broadcast, so views have to read
        /// it again to see a change.
        /// </summary>
        public Dictionary<int, int> groupLevelDic = new Dictionary<int, int>();

        public void SetPlayerID()
        {
            PlayerId = Singleton<WCGAccountMgr>.instance.UID;
        }

        public void reqPlayerInfo()
        {
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_018_ReqAccountInfo());
        }

        public void RequestRename(string _newName)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_001_012_UserName.make_001_012_UserName(_newName));
        }

        public void ChangePlayerName(string _name, int _renameTimes)
        {
            // Both fields are set together and no message is sent here.
            PlayerName = _name;
            ReNameTimes = _renameTimes;
        }

        public void SetFirstBlind(bool _bind)
        {
            FirstBlind = _bind;
            // The new flag travels with the message, so listeners need not read FirstBlind back.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_BIND, _bind);
        }

        public void UpdateCountNum(int _type, int _value)
        {
            counterDic[_type] = _value;
            // The building-queue counter is mirrored into HoldUpgradeNum before the message goes
            // out, so listeners already see the new queue count.
            if (_type == (int)CounterTypeEnum.BldgQueue)
            {
                HoldUpgradeNum = _value;
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_COUNT, _type);
        }

        /// <summary>Seconds left on a buff of this type; 0 when it is not running.</summary>
        public int GetBuffTime(int _buffType)
        {
            long end;
            if (!buffEndTimeDic.TryGetValue(_buffType, out end))
            {
                return 0;
            }
            // The long difference is cast to int and then clamped with Mathf.Max, so a buff that
            // has already ended reads 0 instead of a negative number.
            return Mathf.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(end), TimeUtil.GetCurrentTimeByClient()));
        }

        /// <summary>Number of buffs still running.</summary>
        public int GetBuffCount()
        {
            int count = 0;
            foreach (int type in buffEndTimeDic.Keys)
            {
                // Only buffs with time left are counted; ended entries stay in the dictionary and
                // are skipped, not removed.
                if (GetBuffTime(type) > 0)
                {
                    count++;
                }
            }
            return count;
        }

        public void SetBuffEndTime(int _buffType, long _endTime)
        {
            buffEndTimeDic[_buffType] = _endTime;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_BUFF_TIME, _buffType);
        }

        public void Recv_100_012_UserExpNotice(GC2GS_100_012_UserExpNotice _msg)
        {
            // The old level is compared before it is overwritten: going from 5 to 6 raises the
            // level-up message, while more exp at the same level does not; ON_PLAYER_INFO_CHANGE
            // is sent either way.
            bool levelUp = _msg.getLevel() > PlayerLevel;
            PlayerLevel = _msg.getLevel();
            PlayerExp = _msg.getExp();
            if (levelUp)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_LEVELUP, PlayerLevel);
            }
            SlgMsgSend.SendMsg(SlgMsgType.ON_PLAYER_INFO_CHANGE, null);
        }

        public void Recv_100_013_UserVipNotice(GC2GS_100_013_UserVipNotice _msg)
        {
            // Unlike the player level, any change of VIP level, a drop included, raises the VIP
            // level-up message.
            bool levelUp = _msg.getVipLevel() != VipLevel;
            VipLevel = _msg.getVipLevel();
            VipExp = _msg.getVipExp();
            if (levelUp)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, VipLevel);
            }
        }

        public void Recv_100_016_PlayerGuildIdChangeRes(GC2GS_100_016_PlayerGuildIdChangeRes _msg)
        {
            GuildId = _msg.getGuildId();
            GuildCode = _msg.getGuildCode();
            GuildName = _msg.getGuildName();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE, GuildId);
        }

        public void Recv_100_019_GroupUpNoticeRes(GC2GS_100_019_GroupUpNoticeRes _msg)
        {
            groupLevelDic[_msg.getGroupId()] = _msg.getLevel();
        }

        public void Recv_100_024_DailyRecordNoticeRes(GC2GS_100_024_DailyRecordNoticeRes _msg)
        {
            dailyRecordDic[_msg.getRecordType()] = _msg.getValue();
            SlgMsgDailyRefresh refresh = new SlgMsgDailyRefresh();
            // The raw record type is cast to DailyRefreshValueType so listeners can tell which
            // daily value changed.
            refresh.type = (DailyRefreshValueType)_msg.getRecordType();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, refresh);
        }

        public void Recv_100_032_StrengthScoreNoticeRes(GC2GS_100_032_StrengthScoreNoticeRes _msg)
        {
            Power = _msg.getPower();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_POWER, Power);
        }

        public void Recv_100_036_MilitaryRankNoticeRes(GC2GS_100_036_MilitaryRankNoticeRes _msg)
        {
            // Only the field is stored; no message is sent for a rank change.
            MilitaryRank = _msg.getMilitaryRank();
        }
    }
}
