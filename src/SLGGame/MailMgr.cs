using System;
using System.Collections.Generic;
using SLGBattle;
using GC2GS.p011_MailOp;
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

        /// <summary>Mails whose details were asked for (011_003), with who waits for them.</summary>
        private Dictionary<long, Action<MailInfo>> _m_detailsWaiting = new Dictionary<long, Action<MailInfo>>();

        /// <summary>A new mail arrived; it counts as unread. Its type is the row of its report (BattleReport).</summary>
        public void Recv_100_017_MailNotice(GC2GS_100_017_MailNotice _msg)
        {
            if (!mailInfoDic.ContainsKey(_msg.getMailId()))
            {
                MailInfo info = new MailInfo();
                info.sId = _msg.getMailId();
                info.sTime = DateTime.Now;
                info.battleReport = BattleReportTable.BattleReportsByKey(_msg.getMailType());
                mailInfoDic[info.sId] = info;
            }
            _m_unreadSet.Add(_msg.getMailId());
            SlgMsgSend.SendMsg(SlgMsgType.ON_ADD_MAIL, _msg.getMailId());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, unReadNum);
        }

        /// <summary>A mail changed state: 0 is unread, any other state is read.</summary>
        public void Recv_100_042_MailUpdateNoticeRes(GC2GS_100_042_MailUpdateNoticeRes _msg)
        {
            MailInfo info;
            if (mailInfoDic.TryGetValue(_msg.getMailId(), out info))
            {
                info.isRead = _msg.getState() != 0;
            }
            bool changed = _msg.getState() == 0 ? _m_unreadSet.Add(_msg.getMailId()) : _m_unreadSet.Remove(_msg.getMailId());
            if (changed)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, unReadNum);
            }
        }

        /// <summary>Asks the server for the mail's details (ReadMail); _callBack gets the mail once they come.</summary>
        public void RequestMailDetails(MailInfo _info, Action<MailInfo> _callBack)
        {
            _m_detailsWaiting[_info.sId] = _callBack;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_003_ReadMail.make_011_003_ReadMail(_info.sId));
        }

        /// <summary>The details of a read mail: text, place, and the battle record kept for its replay.</summary>
        public void Recv_011_003_ReadMailRes(GC2GS_011_003_ReadMailRes _msg)
        {
            MailInfo info;
            if (!mailInfoDic.TryGetValue(_msg.getMailId(), out info))
            {
                return;
            }
            info.subTitle = _msg.getTitle();
            info.content = System.Text.Encoding.UTF8.GetString(_msg.getContent());
            info.sTime = DateTimeOffset.FromUnixTimeSeconds(_msg.getSendTime()).LocalDateTime;
            info.coordinate = new UnityEngine.Vector2(_msg.getX(), _msg.getY());
            info.monsterID = _msg.getMonsterId();
            info.detailsID = _msg.getDetailsId();
            info.hasDetails = true;
            if (_msg.getBattleRecord().Length > 0)
            {
                BattleRecord record = SLGBattle.Services.JsonService.FromJson<BattleRecord>(System.Text.Encoding.UTF8.GetString(_msg.getBattleRecord()));
                if (null != record)
                {
                    battleRecordDic[info.detailsID] = record;
                }
            }
            Action<MailInfo> callBack;
            if (_m_detailsWaiting.TryGetValue(info.sId, out callBack))
            {
                _m_detailsWaiting.Remove(info.sId);
                if (null != callBack)
                {
                    callBack(info);
                }
            }
        }
    }
}
