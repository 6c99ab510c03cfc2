using System;
using System.IO;
using System.Linq;
using GarvaFen;
using Host;
using Servers;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// The pre-login notice the operator's file gives the PHP stand-in, and the debug overlay the build's
    /// debug setting turns on, both from the program's start.
    /// </summary>
    [Collection("Engine")]
    public class NoticeDebugTests : IDisposable
    {
        private const string NOTICE = "Main Camera/uiRootRectTrans/UIRoot/NOTICE/Win_BeforeNotice/";
        private readonly string _m_dir = Path.Combine(Path.GetTempPath(), "notice-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _m_oldDir = Engine.PersistentPath;
        private LoginServer _m_login;

        public NoticeDebugTests()
        {
            _m_login = StartAgain.setUp(_m_dir);
        }

        public void Dispose()
        {
            StartAgain.settle();
            ALSOGlobalSetting.Instance.isShowDebug = false;
            StandIns.php.beforeNoticeFile = null;
            StartAgain.tearDown(_m_login, _m_dir, _m_oldDir);
        }

        private static bool _runUntil(Func<bool> _cond, float _seconds = 20f)
        {
            return MainStage.runUntil(_cond, _seconds, 2);
        }

        private static bool _inGame()
        {
            return null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin
                && null != ALGameStageCore.instance.curGameStage && !(ALGameStageCore.instance.curGameStage is WCGPStageLogin);
        }

        // The operator's notice file: one notice from _begin to _end.
        private string _noticeFile(DateTime _begin, DateTime _end)
        {
            string path = Path.Combine(_m_dir, "notices.json");
            File.WriteAllText(path, "[{\"beginTime\":\"" + _begin.ToString("yyyy-MM-dd HH:mm:ss") + "\",\"endTime\":\"" + _end.ToString("yyyy-MM-dd HH:mm:ss")
                + "\",\"title\":\"Maintenance\",\"noticeList\":[{\"subject\":\"Update 1.1\",\"content\":[{\"type\":\"TEXT\",\"content\":\"New heroes.\"},"
                + "{\"type\":\"image\",\"content\":\"banner.png\"},{\"type\":\"TEXT\",\"content\":\"Thanks!\"}]}]}]");
            return path;
        }

        // The program's start (its first scene again after the engine's reset).
        private static void _start()
        {
            FirstScene.build(typeof(WCGMainCameraMono).Assembly);
        }

        // The start downloads the notices the operator's file holds; the window shows the text parts and
        // holds the login back until it is closed.
        [Fact]
        public void OperatorsNoticeShowsBeforeTheLoginAndClosingItLetsTheLoginGoOn()
        {
            StandIns.php.beforeNoticeFile = _noticeFile(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            _start();
            Assert.True(_runUntil(() => TextScreen.Render().Contains(NOTICE + "btnClose [button]")), "the notice window");
            string screen = TextScreen.Render();
            Assert.Contains(NOTICE + "txtTitle: Maintenance", screen);
            Assert.Contains(NOTICE + "txtSubject: Update 1.1", screen);
            Assert.Contains(NOTICE + "txtContent: New heroes. | Thanks!", screen);
            Engine.Run(2f);
            Assert.False(_inGame());

            Assert.True(TextScreen.Click(NOTICE + "btnClose"));
            Assert.True(_runUntil(_inGame, 30f), "the login after the notice");
            Assert.DoesNotContain("Win_BeforeNotice", TextScreen.Render());
            Assert.Empty(Engine.Exceptions);
        }

        // With the build's debug setting on, the start makes the scene's overlay; its button opens the menu,
        // whose relogin button logs in again; hide closes it.
        [Fact]
        public void DebugSettingShowsTheOverlayAndItsReloginButtonLogsInAgain()
        {
            ALSOGlobalSetting.Instance.isShowDebug = true;
            _start();
            Assert.True(_runUntil(_inGame, 30f), "the start's login");
            Assert.True(_runUntil(() => TextScreen.Render().Contains("gui/显示 [button]")), "the overlay");
            Assert.True(TextScreen.Click("gui/显示"));
            Engine.Tick(1f / 30f);
            string menu = TextScreen.Render();
            Assert.Contains("gui: 平台：GOOGLE", menu);
            Assert.Contains("gui/平台：GOOGLE [input]: 127.0.0.1", menu);
            Assert.Contains("gui/重登录 [button]", menu);

            Assert.True(TextScreen.Click("gui/重登录"));
            Assert.True(_runUntil(() => ALGameStageCore.instance.curGameStage is WCGPStageLogin), "back to the login stage");
            Assert.True(_runUntil(_inGame, 30f), "logged in again");

            // The address field keeps what is typed; the debug panel shows the push SDK's answer and the cheat panel its
            // commands, each closing back to the overlay.
            Assert.True(TextScreen.Type("gui/平台：GOOGLE", "10.0.0.9"));
            Engine.Tick(1f / 30f);
            Assert.Contains("gui/平台：GOOGLE [input]: 10.0.0.9", TextScreen.Render());
            string[][] panels = { new[] { "gui/调试", "gui: JPush：JPush on get registration Id: jp" }, new[] { "gui/作弊命令", "gui/完成所有引导 [button]" } };
            foreach (string[] p in panels)
            {
                Assert.True(TextScreen.Click(p[0]));
                Engine.Tick(1f / 30f);
                Assert.Contains(p[1], TextScreen.Render());
                Assert.DoesNotContain("gui/重登录", TextScreen.Render());
                Assert.True(TextScreen.Click("gui/关闭"));
                Engine.Tick(1f / 30f);
                Assert.Contains("gui/重登录 [button]", TextScreen.Render());
            }

            Assert.True(TextScreen.Click("gui/隐藏"));
            Engine.Tick(1f / 30f);
            Assert.DoesNotContain("gui/重登录", TextScreen.Render());
            Assert.Contains("gui/显示 [button]", TextScreen.Render());
            Assert.False(TextScreen.Click("gui/重登录"));
            Assert.Empty(Engine.Exceptions);
        }

        // A notice out of its time shows nothing and the start logs in; a notice not begun yet, or a download that
        // fails (the operator's file is gone), leaves no notice either.
        [Fact]
        public void NoticeOutOfItsTimeOrNotDownloadedIsNotShown()
        {
            StandIns.php.beforeNoticeFile = _noticeFile(DateTime.Now.AddDays(-2), DateTime.Now.AddDays(-1));
            _start();
            Assert.True(_runUntil(_inGame, 30f), "the start's login");
            Assert.Equal("Maintenance", NoticeMgr.instance.beforeNotice.title);
            Assert.False(NoticeMgr.instance.hasBeforeNotice);

            StandIns.php.beforeNoticeFile = _noticeFile(DateTime.Now.AddDays(1), DateTime.Now.AddDays(2));
            WCGGameBeforeNoticeMgr.instance.reqGameBeforeNotice(null);
            Assert.True(_runUntil(() => WCGGameBeforeNoticeMgr.instance.isReqDone));
            Assert.Equal(2, NoticeMgr.instance.beforeNotice.content.subContentList.Count(s => s.contentType == EWCGNoticeContentType.TEXT));
            Assert.False(NoticeMgr.instance.hasBeforeNotice);

            File.Delete(StandIns.php.beforeNoticeFile);
            WCGGameBeforeNoticeMgr.instance.reqGameBeforeNotice(null);
            Assert.True(_runUntil(() => WCGGameBeforeNoticeMgr.instance.isReqDone));
            Assert.Equal(string.Empty, WCGGameBeforeNoticeMgr.instance.gameBeforeNoticeMsg);
            Assert.Null(NoticeMgr.instance.beforeNotice);
            Assert.DoesNotContain("Win_BeforeNotice", TextScreen.Render());
        }
    }
}
