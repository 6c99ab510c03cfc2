using System;
using System.Linq;
using GarvaFen;
using SLGBattle;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// Mail: the rules a war report opened from the HUD's mail button rests on (its replay from the mail:
    /// MarchMailTests).
    /// </summary>
    [Collection("Engine")]
    public class MailArenaTests : IDisposable
    {

        public MailArenaTests()
        {
            MainStage.setUp(GetType());
            MainStage.loadCommonInfo();
        }

        public void Dispose()
        {
            MainStage.leaveReplay();
            MainStage.leave();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        static Servers.GameServer.Mail _report(string _title, long _detailsId, byte[] _record)
        {
            return new Servers.GameServer.Mail { type = 1, title = _title, content = MailInfo.GetBytes("Gatherers attacked at 210,190"), x = 210, y = 190,
                sendTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), detailsId = _detailsId, battleRecord = _record };
        }

        // A mail already read keeps its details: opening it again shows them at once, with no answer waited for; a report without a
        // record starts no replay; the server's state notice (100_042) 0 makes it unread again.
        [Fact]
        public void ReadMailIsNotAskedAgainAndAReportWithoutRecordStaysPut()
        {
            const long uid = 73002;
            Servers.GameServer server = MainStage.enter(uid);
            Servers.GameServer.Mail mail = server.sendMail(uid, _report("No record", 9002, new byte[0]));
            Assert.True(_runUntil(() => Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(mail.id)));
            MailInfo info = Singleton<MailMgr>.instance.mailInfoDic[mail.id];
            MainStage.openMail(mail.id);
            Assert.True(_runUntil(() => GUIWndMailBattleRecord.instance.isShow && info.isRead));
            Assert.True(TextScreen.Click("Win_MailBattleRecord/btnClose"));
            Assert.True(TextScreen.Click("Win_MailList/btnClose"));
            MainStage.openMail(mail.id);
            // Shown at once: the details held, no answer waited for.
            Assert.True(GUIWndMailBattleRecord.instance.isShow);

            Assert.True(TextScreen.Click("Win_MailBattleRecord/btnRePlay"));
            Assert.Equal(SLGStageType.MAIN, _NORRADORBasicGameStage.curWCGGameStageType);
            Assert.True(GUIWndMailBattleRecord.instance.isShow);

            int unread = Singleton<MailMgr>.instance.unReadNum;
            Assert.True(server.push(uid, 100, 42, new Servers.GameServer.Pack().putLong(mail.id).putInt(0)));
            Assert.True(_runUntil(() => !info.isRead));
            Assert.Equal(unread + 1, Singleton<MailMgr>.instance.unReadNum);
            Assert.Empty(Engine.Exceptions);
        }

        // The report's kind gives its result: a won wall fight is a win, lost gatherers or wall a failure, a
        // spy report neither (only a successful one shows the spy page), no kind no result.
        [Fact]
        public void ReportKindGivesTheResult()
        {
            MailMgr mgr = Singleton<MailMgr>.instance;
            Assert.Equal(MailBattleResult.Win, mgr.GetBattleResult(EnumBattleReport.WCBattleWin_Wall));
            Assert.Equal(MailBattleResult.Fail, mgr.GetBattleResult(EnumBattleReport.GatherAtkedBattle_Lose));
            Assert.Equal(MailBattleResult.Fail, mgr.GetBattleResult(EnumBattleReport.WCBattleLose_Wall));
            Assert.Equal(MailBattleResult.Other, mgr.GetBattleResult(EnumBattleReport.Spy_Fail));
            Assert.Equal(MailBattleResult.None, mgr.GetBattleResult(EnumBattleReport.None));
            Assert.True(mgr.GetIsSpySuccess(EnumBattleReport.Spy_Success));
            Assert.False(mgr.GetIsSpySuccess(EnumBattleReport.Spy_Fail));
        }
    }
}
