using System;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// Job 22: a new player (no guide info on the game server) is sent to the tutorial stage as the 001_011
    /// reply does; the forced tutorials there are clicked through as the screen shows them (the step, the novice
    /// guide dialogue, the step that leads to the tutorial battle and back, the last step), their progress reaches
    /// the server (001_009), and the tutorial's end enters the main stage. The start runs once a process (StartTests), so this logs in to the game server
    /// stand-in as WorldTests does, with a new player's id.
    /// </summary>
    [Collection("Engine")]
    public class TutorialTests : IDisposable
    {
        const string Root = "Main Camera/uiRootRectTrans/UIRoot/NOTICE/";

        public TutorialTests()
        {
            MainStage.setUp(GetType());
            Engine.AddSceneComponent(new GameObject("BattleController"), typeof(BattleControllerMono));
            SLGGameCommonInfo.instance.init(null);
            Engine.Tick(0.1f);
        }

        public void Dispose()
        {
            Singleton<WCGOutCombatTutorialMgr>.instance.clear();
            if (null != WCGGSClientListener.instance)
            {
                WCGGSClientListener.instance.logout();
            }
            Servers.GameServer.reset();
            GUIWndNoviceGuideDialogue.instance.hideWnd(null);
            _AWCGBasicUIScene.quitCurUIScene();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 10f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        static bool _click(string _path)
        {
            bool shown = _runUntil(() => TextScreen.Render().Contains(Root + _path));
            return shown && TextScreen.Click(Root + _path);
        }

        [Fact]
        public void NewPlayerClicksThroughTheForcedTutorialToTheMainStage()
        {
            Servers.GameServer.reset();
            Servers.GameServer server = Servers.GameServer.instance;
            server.start();
            WCGGSClientListener.onLocalResLoadOver();
            WCGGSClientListener.login(server.host, server.port, 72001, server.issueCheckCode(72001));
            Assert.True(_runUntil(() => null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin && ALGameStageCore.instance.curGameStage is WCGPStageLogin));
            // As the guide info reply (001_011) does for a new player (no guide info): the tutorial stage.
            Singleton<WCGRemarkSysMgr>.instance.init(EWCGClientDataType.OUT_COMBAT_TUTORIAL, null);
            Singleton<WCGOutCombatTutorialMgr>.instance.init();
            Singleton<TutorialMgr>.instance.InitRefData();
            Singleton<TutorialMgr>.instance.SetTutorialInfo(string.Empty);
            Singleton<TutorialMgr>.instance.tutorialToggle = true;
            Singleton<TutorialMapMgr>.instance.isBattle = !Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(DmConstant.Head_Tutorial_Id);
            GStageTutorial.instance.enterStage();
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL), "the tutorial stage");
            // The head tutorial (10) besieges the city on the tutorial map.
            Assert.True(Singleton<TutorialMapMgr>.instance.isBattle);

            // Its step opens the novice guide dialogue; the next forced step waits hidden behind it.
            Assert.True(_click("Win_Tutorial/stepList/nextStepBtn"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("txtMySelfDialogue: My lord, welcome to your new city!")));
            Assert.True(_runUntil(() => server.requests.Contains("1_9")), "progress sent");
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(10));
            Assert.DoesNotContain("Win_Tutorial", TextScreen.Render());
            for (int i = 0; i < 3; i++)
            {
                Assert.True(TextScreen.Click(Root + "Win_NoviceGuideDialogue/btnContinue"));
                Engine.Run(0.2f);
            }
            Assert.DoesNotContain("Win_NoviceGuideDialogue", TextScreen.Render());

            // The next step leads to the tutorial battle; once it is over, back to the tutorial stage.
            Assert.True(_click("Win_Tutorial/stepList/nextStepBtn"));
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.GUIDE), "the tutorial battle");
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL, 120f), "back from the battle");
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(20));

            // The last forced step ends the tutorial: the loading scene, the player info (001_018), the main stage.
            Assert.True(_click("Win_Tutorial/stepList/nextStepBtn"));
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.MAIN), "the main stage");
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(30));
            Assert.True(_runUntil(() => !WCGGUISceneLoading.instance.isEntered), "the loading scene goes");
            Assert.True(GUIWndMain.instance.isShow);
            Assert.Empty(Engine.Exceptions);
        }

        // Job 22: past the forced tutorials, the main city's tutorials point at the HUD's buttons: the team button
        // enters the team view, the team window's close and the map button lead on; back in the city the dialogues
        // follow, and when all are done only the HUD is left.
        [Fact]
        public void MainCityTutorialsLeadThroughTheHudAndLeaveOnlyIt()
        {
            MainStage.login(72002, false);
            Singleton<WCGRemarkSysMgr>.instance.init(EWCGClientDataType.OUT_COMBAT_TUTORIAL, null);
            Singleton<WCGOutCombatTutorialMgr>.instance.init();
            Singleton<TutorialMgr>.instance.InitRefData();
            // The progress the server keeps for a player who has just left the tutorial stage (001_011).
            Singleton<TutorialMgr>.instance.SetTutorialInfo("10,20,30;0;00;00");
            Singleton<TutorialMgr>.instance.tutorialToggle = true;
            WCGGStageMain.instance.enterStage();
            // As a player does: each step shown is clicked, each dialogue read on; from the map, back to the city.
            bool team = false;
            long[] ids = { 1, 2, 3, 1001, 2001, 2002 };
            Assert.True(_runUntil(() =>
            {
                team |= WCGGUISceneMain.instance.viewType == SLGUIViewType.TEAM && GUIWndTeamEdit.instance.isShow;
                if (Array.TrueForAll(ids, _id => Singleton<TutorialMgr>.instance.GetTutorialInfo(_id)))
                {
                    return true;
                }
                if (!TextScreen.Click(Root + "Win_Tutorial/stepList/nextStepBtn") && !TextScreen.Click(Root + "Win_NoviceGuideDialogue/btnContinue")
                    && WCGGUISceneMain.instance.viewType == SLGUIViewType.WORLDMAP)
                {
                    TextScreen.Click("Main Camera/uiRootRectTrans/UIRoot/NORMAL/Win_Main/btnCity");
                }
                return false;
            }, 30f), "the main city's tutorials and dialogues");
            Assert.True(team, "the team button's step entered the team view");
            Engine.Run(3f);
            string screen = TextScreen.Render();
            Assert.DoesNotContain("Win_Tutorial", screen);
            Assert.DoesNotContain("Win_NoviceGuideDialogue", screen);
            Assert.Contains("Win_Main/btnSetting", screen);
            Assert.Empty(Engine.Exceptions);
        }
    }
}
