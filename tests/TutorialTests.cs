using System;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// A new player (no guide info on the game server) is sent to the tutorial stage by the 001_011 reply;
    /// the forced tutorials there are clicked through as the screen shows them (the step, the novice guide dialogue,
    /// the step that leads to the tutorial battle and back, the last step), and the tutorial's end enters the main
    /// stage, where the main city's tutorials follow. The start runs once a process (StartTests), so this logs in to
    /// the game server stand-in as WorldTests does, with a new player's id.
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

        // The forced tutorials of the tutorial stage, then the main city's: their steps point at the HUD's buttons (the
        // team button enters the team view, the team window's close and the map button lead on); back in the city the
        // dialogues follow, and when all are done only the HUD is left.
        [Fact]
        public void NewPlayerClicksThroughTheTutorialsToTheHud()
        {
            MainStage.login(72001, false);
            // Asked as the game server login does once done (LoginGateServer): a new player's reply sends him to the tutorial stage.
            WCGGSClientListener.instance.reqGuideInfo();
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL), "the tutorial stage");
            // The head tutorial (10) besieges the city on the tutorial map.
            Assert.True(Singleton<TutorialMapMgr>.instance.isBattle);

            // Its step opens the novice guide dialogue, read on to its end; the next forced step waits hidden behind it.
            Assert.True(_click("Win_Tutorial/stepList/nextStepBtn"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("txtMySelfDialogue: My lord, welcome to your new city!")));
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(10));
            Assert.DoesNotContain("Win_Tutorial", TextScreen.Render());
            Assert.True(_runUntil(() => !TextScreen.Click(Root + "Win_NoviceGuideDialogue/btnContinue") && !TextScreen.Render().Contains("Win_NoviceGuideDialogue")));

            // The next step leads to the tutorial battle; once it is over, back to the tutorial stage.
            Assert.True(_click("Win_Tutorial/stepList/nextStepBtn"));
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.GUIDE), "the tutorial battle");
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL, 120f), "back from the battle");
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(20));

            // The last forced step ends the tutorial: the loading scene, the player info (001_018), the main stage.
            Assert.True(_click("Win_Tutorial/stepList/nextStepBtn"));
            Assert.True(_runUntil(() => _NORRADORBasicGameStage.curWCGGameStageType == SLGStageType.MAIN), "the main stage");
            Assert.True(Singleton<TutorialMgr>.instance.GetTutorialInfo(30));
            Assert.True(_runUntil(() => !WCGGUISceneLoading.instance.isEntered && GUIWndMain.instance.isShow), "the loading scene goes");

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
            Assert.True(_runUntil(() => !TextScreen.Render().Contains("Win_Tutorial") && !TextScreen.Render().Contains("Win_NoviceGuideDialogue")
                && TextScreen.Render().Contains("Win_Main/btnSetting")), "only the HUD");
            Assert.Empty(Engine.Exceptions);
        }
    }
}
