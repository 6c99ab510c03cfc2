using System;
using System.Collections.Generic;
using System.Linq;
using ALBasicProtocolPack;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// The world map entered and tapped, the task list fed by the server's 024 message, and rules
    /// these rest on.
    /// </summary>
    [Collection("Engine")]
    public class WorldTests : IDisposable
    {

        public WorldTests()
        {
            MainStage.setUp(GetType());
            // The common settings (cameras of the city and the map) are loaded at start by GameInitJob.
            MainStage.loadCommonInfo();
        }

        public void Dispose()
        {
            Singleton<WCGOutCombatTutorialMgr>.instance.clear();
            GUIWndMobInfo.instance.hideWnd(null);
            MainStage.leave();
            Engine.Reset();
        }

        /// <summary>Hands a message body to a main dealer, as the GS dispatcher does.</summary>
        static void _deal(ALBasicProtocolMainOrderDealer _dealer, byte _sub, ALProtocolBuffer _buf)
        {
            byte[] bytes = _buf.toArray();
            _dealer.dealProtocol(null, _sub, new ALProtocolBuffer(bytes, 0, bytes.Length));
        }

        /// <summary>Enters the main stage on the city, then goes to the world map with the main window's map button.</summary>
        static Servers.GameServer _enterWorldMap(long _uid)
        {
            Singleton<CharacterMgr>.instance.Pos = new Vector2(200, 200);
            Servers.GameServer server = MainStage.enter(_uid);
            MainStage.click("Win_Main/btnMap");
            Assert.True(_runUntil(() => Singleton<WorldMapMgr>.instance.isEnter && SLGUIViewType.WORLDMAP == WCGGUISceneMain.instance.viewType));
            return server;
        }

        /// <summary>Runs frames until the condition holds (the socket threads need real time between them).</summary>
        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        /// <summary>Whether a tile holds a monster the client has, none of the others nearer to the player's city.</summary>
        static bool _isNearestMonster(Vector2 _tile)
        {
            Vector2 city = Singleton<CharacterMgr>.instance.Pos;
            Dictionary<Vector2, MonsterInfo> monsters = Singleton<WorldMapResource>.instance.MonsterDic;
            return monsters.ContainsKey(_tile) && monsters.Keys.All(m => Vector2.Distance(city, m) >= Vector2.Distance(city, _tile));
        }

        // The map button enters the world map (its input and camera around the player's city); a tap
        // on a tile opens the tile menu there (not on screen before).
        [Fact]
        public void WorldMapIsEnteredAndATapOpensTheTileMenu()
        {
            Servers.GameServer server = _enterWorldMap(71002);
            // The world around the view comes from the server (005_001): the monsters placed around the city.
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.Count > 0));
            Assert.IsType<WorldMapInputListener>(Singleton<WCGInputListener>.instance.currentInput);

            Vector2 tile = new Vector2(203, 198);
            Assert.DoesNotContain("worldmapSelect/", UnityEngine.UI.TextScreen.Render());
            MainStage.tapTile(tile);
            GUIMonoWorldMapSelect select = UnityEngine.Object.FindObjectOfType<GUIMonoWorldMapSelect>();
            Assert.NotNull(select);
            Assert.True(select.gameObject.activeSelf);
            Assert.Equal(tile, Singleton<WorldMapMgr>.instance.GetLastOpCoordinate());
            // On the player's own city the menu shows its prosperity, asked of the server (013_010).
            Servers.GameServer.Player me = server.player(71002);
            MainStage.tapTile(new Vector2(me.cityX, me.cityY));
            Assert.True(_runUntil(() => UnityEngine.UI.TextScreen.Render().Contains("worldmapSelect/txtProsperity: " + (int)me.prosperity + "/" + me.maxProsperity)));

            // The city button leaves the map: the city's input again.
            MainStage.click("Win_Main/btnCity");
            Assert.True(_runUntil(() => !Singleton<WorldMapMgr>.instance.isEnter && SLGUIViewType.MAINCITY == WCGGUISceneMain.instance.viewType));
            Assert.IsType<CityBuildInputListener>(Singleton<WCGInputListener>.instance.currentInput);
            Assert.Empty(Engine.Exceptions);
        }

        // The main window's fields follow the map's centre, the coordinate window opens on them,
        // refuses a place off the map and goes to one on it.
        [Fact]
        public void CoordinateWindowRefusesAPlaceOffTheMap()
        {
            _enterWorldMap(71009);
            const string Win = "Main Camera/uiRootRectTrans/UIRoot/ADDITION/Win_InputCoordinates/";
            MainStage.see("Win_Main/lbl_PosX: 200\n");
            Assert.True(UnityEngine.UI.TextScreen.Click("Main Camera/uiRootRectTrans/UIRoot/NORMAL/Win_Main/btnGoto"));
            Assert.Contains(Win + "inputY [input]: 200", UnityEngine.UI.TextScreen.Render());
            UnityEngine.UI.TextScreen.Type(Win + "inputX", "5000");
            UnityEngine.UI.TextScreen.Type(Win + "inputY", "-20");
            Assert.True(UnityEngine.UI.TextScreen.Click(Win + "btnGo"));
            Assert.Contains("Win_TipMessage/txtInfo: Invalid coordinates.", UnityEngine.UI.TextScreen.Render());
            UnityEngine.UI.TextScreen.Type(Win + "inputX", "12");
            UnityEngine.UI.TextScreen.Type(Win + "inputY", "30");
            Assert.True(UnityEngine.UI.TextScreen.Click(Win + "btnGo"));
            Assert.True(_runUntil(() => UnityEngine.UI.TextScreen.Render().Contains("Win_Main/lbl_PosX: 12\n")));
            Assert.DoesNotContain("Win_InputCoordinates/", UnityEngine.UI.TextScreen.Render());
            Assert.Empty(Engine.Exceptions);
        }

        // The world around the view comes from the server (005_001): the monsters the stand-in placed
        // around a new player's city; a tap on one opens the monster's info instead of the tile menu.
        [Fact]
        public void LoadedMonsterIsTappedForItsInfo()
        {
            _enterWorldMap(71003);
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.Count > 0));
            Vector2 tile = Singleton<WorldMapResource>.instance.MonsterDic.Keys.First(_isNearestMonster);

            // The window is loaded ahead, as its bundle would be in the game, so the tap fills it at once.
            GUIWndMobInfo.instance.load(null);
            Engine.Tick(0.1f);
            MainStage.tapTile(tile);
            Assert.True(GUIWndMobInfo.instance.isShow);
            Assert.Contains(SLGLanguageSqlite.instance.GetLanguage(Singleton<WorldMapResource>.instance.MonsterDic[tile].MonsterRef.NameKey), UnityEngine.UI.TextScreen.Render());
        }

        // The HUD's radar lists the monsters around the city (the world around it, 005_001), nearest first;
        // the mini map opens.
        [Fact]
        public void RadarListsTheMonstersAroundTheCityAndTheMiniMapOpens()
        {
            _enterWorldMap(71006);
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.Count > 0));
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_Main/btnRadar"));
            string item = "Win_Radar/radarContainer/itemTemplate0/";
            string pos = null;
            Assert.True(_runUntil(() => null != (pos = System.Array.Find(UnityEngine.UI.TextScreen.Render().Split('\n'), l => l.Contains(item + "lblPos: ")))), UnityEngine.UI.TextScreen.Render());
            string[] xy = pos.Substring(pos.IndexOf(": ") + 2).Split(',');
            Vector2 tile = new Vector2(int.Parse(xy[0]), int.Parse(xy[1]));
            Assert.True(_isNearestMonster(tile), pos);
            Assert.Contains(item + "lblObjName: " + SLGLanguageSqlite.instance.GetLanguage(Singleton<WorldMapResource>.instance.MonsterDic[tile].MonsterRef.NameKey), UnityEngine.UI.TextScreen.Render());
            Assert.True(UnityEngine.UI.TextScreen.Click("Win_Radar/btnClose"));
            MainStage.click("Win_Main/btnMiniMap");
            MainStage.click("Win_MiniMap/btnClose");
        }

        static void _putTask(ALProtocolBuffer _buf, int _id, int _value, TaskStatusType _state)
        {
            _buf.putInt(_id);
            _buf.putInt(_value);
            _buf.putInt((int)_state);
        }

        // The task list from the server (024_001) fills TaskNewMgr; the task window lists it and
        // follows an update (100_030); a task's go button jumps to where it is done.
        [Fact]
        public void TaskMessagesFillTaskNewMgrAndTheTaskList()
        {
            ALProtocolBuffer list = new ALProtocolBuffer();
            list.putInt(3);
            _putTask(list, 1001, 1, TaskStatusType.UnReach);
            _putTask(list, 1002, 50, TaskStatusType.Reach);
            _putTask(list, 1004, 2, TaskStatusType.UnReach);
            list.putInt(1);
            _putTask(list, 3001, 1, TaskStatusType.UnReach);
            list.putInt(20);
            list.putInt(0);
            list.putInt(1);
            list.putInt(0);
            list.putInt(1);
            _putTask(list, 2001, 0, TaskStatusType.UnReach);
            _deal(new WCGSGMainDealer_024_TaskOp(), 1, list);

            TaskNewMgr mgr = Singleton<TaskNewMgr>.instance;
            Assert.Equal(new[] { 1001, 1002, 1004 }, new SortedSet<int>(mgr.mainLineTaskDic.Keys));
            Assert.Equal(new List<int> { 1002 }, mgr.canReceiveTaskList);
            // Recommended in the table's order, only tasks not yet reached: 1001 (1003 is not held).
            Assert.Equal(new List<int> { 1001 }, mgr.recommendTaskList);
            Assert.Equal(new List<int> { 1001 }, mgr.buildTaskList);
            Assert.Equal(new List<int> { 1004 }, mgr.growUpTaskList);
            Assert.Equal(20, mgr.activity);
            Assert.True(mgr.IsHaveMainLineRed());

            GUIWndTaskListNew.instance.OpenWnd();
            MainStage.see(SLGLanguageSqlite.instance.getLanguage("Task_Desc_RecruitSoldier", SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(2001).Name), "50"));
            Assert.True(GUIWndTaskListNew.instance.isShow);

            // The server reports 1001 reached: it moves to the claimable tasks.
            ALProtocolBuffer update = new ALProtocolBuffer();
            _putTask(update, 1001, 2, TaskStatusType.Reach);
            _deal(new WCGSGMainDealer_100_NoticeOp(), 30, update);
            Assert.Equal(new List<int> { 1001, 1002 }, mgr.canReceiveTaskList);
            Assert.Empty(mgr.buildTaskList);
            Assert.DoesNotContain(1001, mgr.recommendTaskList);
            GUIWndTaskListNew.instance.hideWnd(null);
        }

        // A kill-monsters task jumps to the world map; once the world around the city has come (the monsters
        // the server placed there), the jump goes on the nearest of them.
        [Fact]
        public void MonsterTaskJumpsToTheWorldMap()
        {
            Singleton<CharacterMgr>.instance.Pos = new Vector2(200, 200);
            MainStage.enter(71004);

            ALProtocolBuffer list = new ALProtocolBuffer();
            list.putInt(0);
            list.putInt(0);
            list.putInt(0);
            list.putInt(0);
            list.putInt(1);
            list.putInt(0);
            list.putInt(1);
            _putTask(list, 2001, 0, TaskStatusType.UnReach);
            _deal(new WCGSGMainDealer_024_TaskOp(), 1, list);
            Task task = Singleton<TaskNewMgr>.instance.guideTaskDic[2001];

            Singleton<TaskNewMgr>.instance.TaskJumpGo(task);
            Assert.True(_runUntil(() => SLGUIViewType.WORLDMAP == WCGGUISceneMain.instance.viewType && Singleton<WorldMapMgr>.instance.isEnter));
            Assert.True(_runUntil(() => Singleton<WorldMapResource>.instance.MonsterDic.Count > 0));
            Singleton<TaskNewMgr>.instance.TaskJumpGo(task);
            Assert.True(_runUntil(() =>
            {
                Vector3 cam = WCGCameraController.instance.controlCamera.transform.position;
                return _isNearestMonster(Singleton<WorldMapMgr>.instance.GetArrayCoordinates(new Vector2(cam.x, cam.y), true));
            }));
        }

        // Moving the city (the tile menu's move button): a free tile may take it (1), one in a world city's
        // danger square may with a warning (2), one on a world city may not (0).
        [Fact]
        public void CityMoveIsJudgedByTheTile()
        {
            _enterWorldMap(71005);
            Vector2[] tiles = { new Vector2(210, 220), new Vector2(176, 197), new Vector2(179, 201) };
            int[] answers = { 1, 2, 0 };
            for (int i = 0; i < tiles.Length; i++)
            {
                MainStage.tapTile(tiles[i]);
                Assert.Equal(tiles[i], Singleton<WorldMapMgr>.instance.GetLastOpCoordinate());
                // The tap shows the menu, whose move button asks for the tile.
                ALUGUIEventTriggerListener.Get(UnityEngine.Object.FindObjectOfType<GUIMonoWorldMapSelect>().btnMove).DoClickAction();
                Engine.Tick(0.1f);
                Assert.Equal(answers[i], Singleton<WorldMapMgr>.instance.canMove);
                GUIWndGeneralConfirm.instance.hideWnd(null);
                Singleton<WorldMapMgr>.instance.ChgMapMenuType(WorldMapMenuType.None);
            }
        }

        [Fact]
        public void CoordinateInputTakesWholeNumbersOfTheMap()
        {
            WorldMapMgr map = Singleton<WorldMapMgr>.instance;
            Assert.True(map.ValidateCoordinate("0"));
            Assert.True(map.ValidateCoordinate("999"));
            Assert.False(map.ValidateCoordinate("1000"));
            Assert.False(map.ValidateCoordinate("-1"));
            Assert.False(map.ValidateCoordinate("1.5"));
            Assert.False(map.ValidateCoordinate(""));
        }

        // The tutorial progress the server keeps: forced ids as a list, the other kinds one character each.
        [Fact]
        public void TutorialProgressIsKeptAsTheServerStringHasIt()
        {
            TutorialMgr tutorials = Singleton<TutorialMgr>.instance;
            tutorials.InitRefData();
            tutorials.SetTutorialInfo("1,2;1;0;1");
            Assert.True(tutorials.GetTutorialInfo(1));
            Assert.True(tutorials.GetTutorialInfo(2));
            Assert.False(tutorials.GetTutorialInfo(3));
            Assert.True(tutorials.GetTutorialInfo(1001));
            Assert.False(tutorials.GetTutorialInfo(1002));
            // Short parts are padded to the tables: two common tutorials, two optional ones, two dialogues.
            Assert.Equal("1,2;10;00;10", tutorials.GetTutorialInfo());

            tutorials.AddTutorialInfo(3, false);
            tutorials.AddTutorialInfo(1002, false);
            tutorials.AddTutorialInfo(2, false);
            Assert.Equal("1,2,3;11;00;10", tutorials.GetTutorialInfo());
            Assert.True(tutorials.GetTutorialInfo(1002));
        }

        // Tutorial nodes and conditions as the tables write them.
        [Fact]
        public void TutorialNodesAndConditionsAreReadFromTheTables()
        {
            Assert.Equal(new WCGTutorialNodeID(SLGStageType.MAIN, SLGUISceneType.MAIN, SLGUIViewType.MAINCITY), WCGTutorialNodeID.readNode("main_city"));
            Assert.Equal(SLGUIViewType.TEAM, WCGTutorialNodeID.readNode("team_edit").eViewType);
            Assert.Equal(SLGUIViewType.BATTLE, WCGTutorialNodeID.readNode("battle").eViewType);

            TutorialMgr tutorials = Singleton<TutorialMgr>.instance;
            tutorials.InitRefData();
            tutorials.SetTutorialInfo("1;0;");
            WCGTutorialConditionDeal deal = Singleton<WCGTutorialConditionDeal>.instance;
            Assert.True(deal.IsEnable(WCGTutorialConditionGroupObj.readConditionGroupList("<c></c>", "c")));
            Assert.True(deal.IsEnable(WCGTutorialConditionGroupObj.readConditionGroupList("<c>DONE_TUTORIAL_ID:1</c>", "c")));
            Assert.False(deal.IsEnable(WCGTutorialConditionGroupObj.readConditionGroupList("<c>DONE_TUTORIAL_ID:2</c>", "c")));
            // Groups are alternatives ('|'); the conditions of a group must all hold (';').
            Assert.True(deal.IsEnable(WCGTutorialConditionGroupObj.readConditionGroupList("<c>DONE_TUTORIAL_ID:2|DONE_TUTORIAL_ID:1</c>", "c")));
            Assert.False(deal.IsEnable(WCGTutorialConditionGroupObj.readConditionGroupList("<c>DONE_TUTORIAL_ID:1;FALSE:0</c>", "c")));
        }
    }
}
