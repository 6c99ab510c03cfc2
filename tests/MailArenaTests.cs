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
    /// Mail (jobs 19 and 14): a war report mailed by the game server stand-in, opened from the HUD's mail button
    /// through the mail list (its details asked for with ReadMail), replayed from the report in the replay stage
    /// to its settlement, and back to the main stage with the report open again; and the rules these rest on.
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
            if (ALGameStageCore.instance.curGameStage is _ASLGStageBattle)
            {
                WCGGStageMain.instance.enterStage();
            }
            Time.timeScale = 1f;
            GUIWndMailBattleRecord.instance.hideWnd(null);
            GUIWndMailList.instance.hideWnd(null);
            Singleton<MailMgr>.instance.IsBattleBack = false;
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            Servers.GameServer.reset();
            Singleton<WorldMapMgr>.instance.OnQuit();
            Singleton<WorldMapMgr>.instance.OnDiscard();
            _AWCGBasicUIScene.quitCurUIScene();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        /// <summary>As WorldTests: logged in to the game server stand-in, past the tutorials, the main stage entered.</summary>
        static Servers.GameServer _enterMainStage(long _uid)
        {
            return MainStage.enter(_uid);
        }

        /// <summary>A battle fought without a view, its record as the server keeps it: the raw string's bytes.</summary>
        static byte[] _recordBytes(out BattleRecord _record)
        {
            BattleController battle = new BattleController();
            battle.CreateGuildBattle(GeneralTable.Instance.TutorialAllyTeam, GeneralTable.Instance.TutorialEnemyTeam, false, 7);
            battle.Update(true);
            _record = battle.Contexts.meta.replayData.RecordData;
            return System.Text.Encoding.UTF8.GetBytes(SLGBattle.Services.JsonService.ToJson(_record));
        }

        static Servers.GameServer.Mail _report(string _title, long _detailsId, byte[] _record)
        {
            return new Servers.GameServer.Mail { type = 1, title = _title, content = MailInfo.GetBytes("Gatherers attacked at 210,190"), x = 210, y = 190,
                sendTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), detailsId = _detailsId, battleRecord = _record };
        }

        /// <summary>The HUD's mail button, then the mail's line in the mail list.</summary>
        static void _openFromHud(long _mailId)
        {
            Assert.True(TextScreen.Click("Win_Main/btnMail"));
            Assert.True(_runUntil(() => GUIWndMailList.instance.isShow));
            int index = GUIWndMailList.instance.GetMailIndex(Singleton<MailMgr>.instance.mailInfoDic[_mailId]);
            Assert.True(TextScreen.Click("Win_MailList/itemTemplate" + index + "/btnOpen"));
        }

        // Jobs 19 and 14: the mailed report opens from the HUD through the list (ReadMail brings its details and
        // turns it read), its replay button plays the record in the replay stage to the settlement, whose quit
        // goes back to the main stage with the report open again; closing it shows the list.
        [Fact]
        public void MailedReportIsReplayedFromTheHudAndBackToMain()
        {
            const long uid = 73001;
            Servers.GameServer server = _enterMainStage(uid);
            Engine.AddSceneComponent(new GameObject("BattleController"), typeof(BattleControllerMono));
            BattleRecord record;
            int unread = Singleton<MailMgr>.instance.unReadNum;
            Servers.GameServer.Mail mail = server.sendMail(uid, _report("Gatherers attacked", 9001, _recordBytes(out record)));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Main/txtMailRedDotNum: " + (unread + 1))));

            _openFromHud(mail.id);
            Assert.True(_runUntil(() => GUIWndMailBattleRecord.instance.isShow));
            string screen = TextScreen.Render();
            Assert.Contains("Win_MailBattleRecord/txtResultContent: Gatherers attacked", screen);
            Assert.Contains("Win_MailBattleRecord/txtContent: Gatherers attacked at 210,190", screen);
            Assert.True(mail.read);
            Assert.True(_runUntil(() => unread == Singleton<MailMgr>.instance.unReadNum));

            Assert.True(TextScreen.Click("Win_MailBattleRecord/btnRePlay"));
            Assert.Equal(SLGStageType.BATTLEREPLAY, _NORRADORBasicGameStage.curWCGGameStageType);
            LogicContext logic = BattleControllerMono.Instance.CurrentBattle.Contexts.logic;
            Assert.True(_runUntil(() => logic.hasBattleState && logic.battleState.BattleState == BattleState.Doing, 30f));
            Assert.True(TextScreen.Click("Win_Battle/btnSkip"));
            Assert.True(_runUntil(() => GUIWndReplaySettlement.instance.isShow, 10f));
            Assert.Equal(record.Head.Victory, logic.battleState.Victory);

            Assert.True(TextScreen.Click("Win_ReplaySettlement/btnQuit"));
            Assert.True(_runUntil(() => GUIWndMain.instance.isShow && GUIWndMailBattleRecord.instance.isShow, 10f));
            Assert.Equal(SLGStageType.MAIN, _NORRADORBasicGameStage.curWCGGameStageType);
            Assert.Contains("Win_MailBattleRecord/txtResultContent: Gatherers attacked", TextScreen.Render());
            Assert.True(TextScreen.Click("Win_MailBattleRecord/btnClose"));
            Assert.True(GUIWndMailList.instance.isShow);
            Assert.Equal(1, server.requests.Count(r => r == "11_3"));
            Assert.Empty(Engine.Exceptions);
        }

        // A mail already read keeps its details: opening it again asks the server nothing; a report without a
        // record starts no replay; the server's state notice (100_042) 0 makes it unread again.
        [Fact]
        public void ReadMailIsNotAskedAgainAndAReportWithoutRecordStaysPut()
        {
            const long uid = 73002;
            Servers.GameServer server = _enterMainStage(uid);
            Servers.GameServer.Mail mail = server.sendMail(uid, _report("No record", 9002, new byte[0]));
            Assert.True(_runUntil(() => Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(mail.id)));
            MailInfo info = Singleton<MailMgr>.instance.mailInfoDic[mail.id];
            _openFromHud(mail.id);
            Assert.True(_runUntil(() => GUIWndMailBattleRecord.instance.isShow && info.isRead));
            Assert.True(TextScreen.Click("Win_MailBattleRecord/btnClose"));
            Assert.True(TextScreen.Click("Win_MailList/btnClose"));
            _openFromHud(mail.id);
            Assert.True(GUIWndMailBattleRecord.instance.isShow);
            Engine.Run(0.3f);
            Assert.Equal(1, server.requests.Count(r => r == "11_3"));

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
