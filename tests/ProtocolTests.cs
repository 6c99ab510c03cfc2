using System;
using System.Collections.Generic;
using System.Threading;
using Servers;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// The game server connection: WCGGSClientListener logged in to the game server stand-in, messages the
    /// server sends reaching the dealers the GS dispatcher registered (guild, notices, activities, names).
    /// </summary>
    [Collection("Engine")]
    public class ProtocolTests : IDisposable
    {
        /// <summary>
        /// Each received protocol as "main_sub" text; for example, mainId 1 and subId 3 give "1_3",
        /// which the reconnection test waits for.
        /// </summary>
        readonly List<string> _m_heard = new List<string>();
        /// <summary>
        /// Name-check results in arrival order; the name test reads index 0 and 1 in the order of
        /// its two sends.
        /// </summary>
        readonly List<SlgMsgNameCheck> _m_nameChecks = new List<SlgMsgNameCheck>();

        public ProtocolTests()
        {
            // The popup queue is the game's and outlives Engine.Reset: a popup an earlier test left open (its window
            // wiped by the reset) would hold back every later one. A fresh queue, as at the program's start.
            typeof(WCGPMesMgr).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // The handlers are subscribed per test instance, so these lists only fill while one
            // test runs.
            SlgMsgSend.RegisterMsg(SlgMsgType.RECEIVE_PROTOCOL, _onProtocol);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
        }

        public void Dispose()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.RECEIVE_PROTOCOL, _onProtocol);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
            // The listener instance is null after a drop or a refused login, so logout is only
            // called on a live client.
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            // The server is reset after the client has logged out, so the next test's _login meets
            // no leftover connection.
            GameServer.reset();
        }

        void _onProtocol(object _obj)
        {
            SlgMsgProtocol p = (SlgMsgProtocol)_obj;
            _m_heard.Add(p.mainId + "_" + p.subId);
        }

        void _onNameCheck(object _obj)
        {
            _m_nameChecks.Add((SlgMsgNameCheck)_obj);
        }

        /// <summary>
        /// Runs frames until the condition holds (the socket threads need real time between them).
        /// </summary>
        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            // The tests assert the result, so a timeout fails them; five seconds is the default
            // limit.
            return MainStage.runUntil(_cond, _seconds);
        }

        static GameServer _login(long _uid)
        {
            // The reset comes first, so every login meets a freshly started server.
            GameServer.reset();
            GameServer server = GameServer.instance;
            server.start();
            WCGGSClientListener.onLocalResLoadOver();
            // The server accepts the login only with the check code it issued for this uid; the
            // wrong-code test sends another string instead.
            WCGGSClientListener.login(server.host, server.port, _uid, server.issueCheckCode(_uid));
            // Waits for both sides: the client marks itself logged in and the server lists the uid
            // as online.
            Assert.True(_runUntil(() => null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin && server.isOnline(_uid)));
            return server;
        }

        [Fact]
        public void GuildLevelFromTheServerReachesGuildMgrThroughItsDealer()
        {
            GameServer server = _login(70001);
            // Message 10_23 carries an int 0 and then 5; the test passes once GuildMgr's guild
            // level reads 5.
            Assert.True(server.push(70001, 10, 23, new GameServer.Pack().putInt(0).putInt(5)));
            Assert.True(_runUntil(() => 5 == Singleton<GuildMgr>.instance.guildInfo.guildLevel));
        }

        // The task activity notice (100_046) reaches its dealer and TaskNewMgr keeps the value.
        [Fact]
        public void TaskActivityFromTheServerIsKeptByTaskNewMgr()
        {
            GameServer server = _login(70002);
            Assert.True(server.push(70002, 100, 46, new GameServer.Pack().putInt(37)));
            Assert.True(_runUntil(() => 37 == Singleton<TaskNewMgr>.instance.activity));
        }

        [Fact]
        public void ActivityScoreFromTheServerIsKeptByActivityMgr()
        {
            GameServer server = _login(70003);
            // Message 28_7 carries 1250, 3 and 7; 1250 is checked as the hunting integral and 7 as
            // the rank, while the middle 3 is not checked.
            Assert.True(server.push(70003, 28, 7, new GameServer.Pack().putInt(1250).putInt(3).putInt(7)));
            Assert.True(_runUntil(() => 1250 == Singleton<ActivityMgr>.instance.huntingIntegral));
            Assert.Equal(7, Singleton<ActivityMgr>.instance.huntingRank);
        }

        [Fact]
        public void NameTakenByAnotherPlayerIsReportedToTheNameInput()
        {
            GameServer server = _login(70005);
            // Uid 70099 holds the name, so checking it from 70005 reports NameExist, while
            // "Newcomer" gets Sussess.
            server.player(70099).name = "Kingsley";
            WCGGSClientListener.instance.sendMesByLog(GCWriter_007_002_CheckName.make_007_002_CheckName(1, "Kingsley"));
            WCGGSClientListener.instance.sendMesByLog(GCWriter_007_002_CheckName.make_007_002_CheckName(1, "Newcomer"));
            Assert.True(_runUntil(() => _m_nameChecks.Count == 2));
            Assert.Equal(CheckNameResEnum.NameExist, _m_nameChecks[0].checkRes);
            Assert.Equal(CheckNameResEnum.Sussess, _m_nameChecks[1].checkRes);
        }

        [Fact]
        public void LostConnectionLogsInAgainWithTheReloginKeyOnRetry()
        {
            bool reconnected = false;
            // Set when the RECONNECTED message arrives; the finally block unregisters it even when
            // an assert fails.
            MsgCallBack onReconnected = _obj => reconnected = true;
            SlgMsgSend.RegisterMsg(SlgMsgType.RECONNECTED, onReconnected);
            try
            {
                GameServer server = _login(70007);
                // Hearing 1_3 shows that server messages already arrive before the connection is
                // dropped.
                Assert.True(_runUntil(() => _m_heard.Contains("1_3")));
                server.dropConnection(70007);
                // After the drop the listener instance goes null and a popup reports the
                // disconnect; confirming it leads to the login again.
                Assert.True(_runUntil(() => null == WCGGSClientListener.instance && TextScreen.Render().Contains("Server disconnected")));
                Assert.True(TextScreen.Click("UIRoot/NOTICE/Win_Mes_OneBtn/btnConfirm"));
                Assert.True(_runUntil(() => reconnected && null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin));
            }
            finally
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.RECONNECTED, onReconnected);
            }
        }

        [Fact]
        public void WrongCheckCodeIsRefusedAndDropsTheClient()
        {
            GameServer.reset();
            GameServer server = GameServer.instance;
            server.start();
            // A code is issued for 70006 but the login sends a different string, so the login is
            // refused and the client instance ends up null.
            server.issueCheckCode(70006);
            WCGGSClientListener.login(server.host, server.port, 70006, "not-the-code");
            Assert.True(_runUntil(() => null == WCGGSClientListener.instance && TextScreen.Render().Contains("Login to the game server failed")));
            // Confirming closes the failure popup, so it does not hold back later popups in the
            // queue.
            Assert.True(TextScreen.Click("UIRoot/NOTICE/Win_Mes_OneBtn/btnConfirm"));
        }
    }
}
