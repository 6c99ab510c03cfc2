using System;
using System.Collections.Generic;
using SLGBattle;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// The player's mail: which mails are unread (the main window's mail dot) and whether a battle
    /// report was left for a replay.
    /// </summary>
    public class MailMgr : Singleton<MailMgr>
    {
        private HashSet<long> _m_unreadSet = new HashSet<long>();

        /// <summary>Set when a battle report opens a replay, so the report comes back after it.</summary>
        public bool IsBattleBack;

        /// <summary>The mails the client holds, by mail id.</summary>
        public Dictionary<long, MailInfo> mailInfoDic = new Dictionary<long, MailInfo>();

        /// <summary>Battle records of reports, by the report's details id.</summary>
        public Dictionary<long, BattleRecord> battleRecordDic = new Dictionary<long, BattleRecord>();

        /// <summary>The record the replay settlement plays again.</summary>
        public BattleRecord MailBattleRecord;

        /// <summary>Hands the report's battle record to _callBack (kept for the replay settlement); nothing when it is not held.</summary>
        public void GetBattleRePlay(long _detailsId, Action<BattleRecord> _callBack)
        {
            BattleRecord record;
            if (!battleRecordDic.TryGetValue(_detailsId, out record))
            {
                return;
            }
            MailBattleRecord = record;
            if (null != _callBack)
            {
                _callBack(record);
            }
        }

        /// <summary>Win or Fail for a battle report, Other for a spy report, None when the mail has no report.</summary>
        public MailBattleResult GetBattleResult(EnumBattleReport _type)
        {
            switch (_type)
            {
                case EnumBattleReport.WCBattleWin_Wall:
                    return MailBattleResult.Win;
                case EnumBattleReport.GatherAtkedBattle_Lose:
                case EnumBattleReport.WCBattleLose_Wall:
                    return MailBattleResult.Fail;
                case EnumBattleReport.Spy_Success:
                case EnumBattleReport.Spy_Fail:
                    return MailBattleResult.Other;
            }
            return MailBattleResult.None;
        }

        public bool GetIsSpySuccess(EnumBattleReport _type)
        {
            return _type == EnumBattleReport.Spy_Success;
        }

        public int unReadNum
        {
            get { return _m_unreadSet.Count; }
        }

        /// <summary>A new mail arrived; it counts as unread.</summary>
        public void Recv_100_017_MailNotice(GC2GS_100_017_MailNotice _msg)
        {
            _m_unreadSet.Add(_msg.getMailId());
            SlgMsgSend.SendMsg(SlgMsgType.ON_ADD_MAIL, _msg.getMailId());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, unReadNum);
        }

        /// <summary>A mail changed state: 0 is unread, any other state is read.</summary>
        public void Recv_100_042_MailUpdateNoticeRes(GC2GS_100_042_MailUpdateNoticeRes _msg)
        {
            bool changed = _msg.getState() == 0 ? _m_unreadSet.Add(_msg.getMailId()) : _m_unreadSet.Remove(_msg.getMailId());
            if (changed)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, unReadNum);
            }
        }
    }
}
