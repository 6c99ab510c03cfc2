using System;
using System.Collections.Generic;
using System.Linq;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// The main HUD fed by the game server's notices and its buttons, and the other windows' rules: a
    /// first name's checks, resource bundles used in a batch, speed-up items, push switches, VIP levels.
    /// </summary>
    [Collection("Engine")]
    public class HudTests : IDisposable
    {

        public HudTests()
        {
            MainStage.setUp(GetType());
            SLGGameCommonInfo.instance.init(null);
            Engine.Tick(0.1f);
        }

        public void Dispose()
        {
            MainStage.leave();
            Engine.Reset();
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        const string Main = "UIRoot/NORMAL/Win_Main/";

        static void _click(string _path)
        {
            MainStage.click(_path);
        }

        static void _see(string _text, bool _shown = true)
        {
            MainStage.see(_text, _shown);
        }

        // The game server's notices fill the HUD (a new player's resources, level, power, VIP and
        // prosperity, his first task, the mail red dot); each of its buttons opens its window, and the window's
        // close button (or the return of a window opened over the HUD) brings the HUD back.
        [Fact]
        public void ServerNoticesFillTheHudAndItsButtonsOpenTheirWindows()
        {
            Servers.GameServer server = MainStage.enter(72001);
            Servers.GameServer.Player me = server.player(72001);
            int unread = Singleton<MailMgr>.instance.unReadNum + 1;
            server.push(72001, 100, 17, new Servers.GameServer.Pack().putLong(9).putInt(1));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Main/txtMailRedDotNum: " + unread)));
            string hud = TextScreen.Render();
            string gold = StringUtil.UintConversion((int)me.resources["Gold"]), wood = StringUtil.UintConversion((int)me.resources["Wood"]);
            Assert.Contains("Win_Main/txtGold: " + gold, hud);
            Assert.Contains("Win_Main/txtWood: " + wood, hud);
            Assert.Contains("Win_Main/txtProsperity: " + (int)me.prosperity + "/" + me.maxProsperity, hud);
            Assert.Contains("gUIMonoPlayerInfo/txtPlayerLevel: " + me.level, hud);
            Assert.Contains("gUIMonoPlayerInfo/txtPower: " + me.power, hud);
            Assert.Contains("Win_Main/txtTaskDesc: " + Singleton<TaskNewMgr>.instance.GetTaskDesc(Singleton<TaskNewMgr>.instance.recommendTask), hud);
            Assert.Contains("Win_Main/txtUpgradeQueue: 0/", hud);
            // The player panel's energy button tells of energy (its tip) as the item use window opens.
            _click(Main + "gUIMonoPlayerInfo/btnEnergy");
            _see("gUIMonoPlayerInfo/txtTipName: " + SLGLanguageSqlite.instance.GetLanguage(ItemTable.ItemsByKey(7).NameKey));

            // Button, the window it opens, a line that window shows, and its close button (null: opened over the HUD).
            string[][] buttons =
            {
                new[] { "gUIMonoPlayerInfo/btnVip", "Win_Vip", "Win_Vip/txtLevel: " + me.vipLevel, "Win_Vip/BtnClosed" },
                new[] { "headBtn", "Win_PlayerInfoDetail", "Win_PlayerInfoDetail/txtVip: Vip " + me.vipLevel, "Win_PlayerInfoDetail/btnClose" },
                new[] { "monoMainChat/btnChat", "Win_Chat", "Win_Chat/tgWorld", "Win_Chat/btnClose" },
                new[] { "btnGold", "Win_ResBundleUse", "Win_ResBundleUse/txtHave: " + gold, "Win_ResBundleUse/btnClose" },
                new[] { "btnWood", "Win_ResBundleUse", "Win_ResBundleUse/txtHave: " + wood, "Win_ResBundleUse/btnClose" },
                new[] { "btnProsperity", "Win_Prosperity", "Win_Prosperity/prosperityTxt: ", "Win_Prosperity/closeBtn" },
                new[] { "btnMail", "Win_MailList", "Win_MailList/txtCount: " + unread + "/", "Win_MailList/btnClose" },
                new[] { "btnBackpack", "Win_BackpackView", "Win_BackpackView/btnClose", "Win_BackpackView/btnClose" },
                new[] { "btnBuffShop", "Win_PlayerBuff", "Win_PlayerBuff/txtShieldTime", "Win_PlayerBuff/btnClose" },
                new[] { "btnShopBtn", "Win_Shop", "Win_Shop/txtTitle", "Win_Shop/btnClose" },
                new[] { "btnRechargeShop", "Win_Shop", "Win_Shop/txtTitle: Diamond shop", "Win_Shop/btnClose" },
                new[] { "btnRankSystem", "Win_LeaderBoard", "Win_LeaderBoard/LeaderBoardGridMono/itemTemplate0/txtName: Lord72001", "Win_LeaderBoard/btnClose" },
                new[] { "btnSetting", "Win_SetUp", "Win_SetUp/btnClose", "Win_SetUp/btnClose" },
                new[] { "btnGuild", "Win_GuildNone", "Win_GuildNone/btnJoinGuild", "Win_GuildNone/btnClose" },
                new[] { "btnBattleTeam", "Win_TeamEdit", "Win_TeamEdit/txtTeam", "Win_TeamEdit/btnClose" },
                new[] { "btnAddDiamond", "Win_RechargeGift", "Win_RechargeGift/closeBtn", "Win_RechargeGift/closeBtn" },
                new[] { "btnCapital", "Win_WangchengContentionWar", "Win_WangchengContentionWar/btnClose", "Win_WangchengContentionWar/btnClose" },
                new[] { "btnGoto", "Win_InputCoordinates", "Win_InputCoordinates/btnGo", "Win_InputCoordinates/btnClose" },
                new[] { "btnHeroInfo", "Win_HeroListNew", "Win_HeroListNew/btnClose", "Win_HeroListNew/btnClose" },
                new[] { "btnBuidling", "Win_Building", "Win_Building/btnClose", "Win_Building/btnClose" },
                new[] { "btnArmyBuilding", "Win_SoliderManage", "Win_SoliderManage/btnClose", "Win_SoliderManage/btnClose" },
                new[] { "btnLevel", "GUIWndChapter", null, null },
            };
            foreach (string[] b in buttons)
            {
                _click(Main + b[0]);
                if (null != b[2])
                {
                    _see(b[2]);
                }
                if (null != b[3])
                {
                    _click(b[3]);
                    _see(b[1] + "/", false);
                }
                else
                {
                    // Opened over the HUD (OpenWnd): the HUD is hidden until the window returns.
                    _see("Win_Main/btnSetting", false);
                    string top = SlgUIMgr.instance.UiContext.Peek();
                    Assert.StartsWith(b[1].StartsWith("Win_") ? "GUIWnd" : b[1], top);
                    ((IUIController)SlgUIType.GetWnd(top)).GetType().GetMethod("OnReturn").Invoke(SlgUIType.GetWnd(top), null);
                }
                _see("Win_Main/btnSetting");
            }

            // The map button goes to the world map and the city button back.
            _click(Main + "btnMap");
            Assert.True(_runUntil(() => SLGUIViewType.WORLDMAP == _NORRADORBasicUIScene<WCGGUISceneMain>.instance.viewType));
            _click(Main + "btnCity");
            Assert.True(_runUntil(() => !WCGPUIAddSceneLoading.instance.isEntered && TextScreen.Render().Contains("Win_Main/btnSetting")));
            Assert.Equal(SLGUIViewType.MAINCITY, _NORRADORBasicUIScene<WCGGUISceneMain>.instance.viewType);
            // With no queue running, the queue button keeps its panel shut.
            _click(Main + "queueBtn");
            Assert.DoesNotContain("Win_Main/queueRootGo/", TextScreen.Render());
            Assert.Empty(Engine.Exceptions);
        }

        // The heroes and teams the server sends at login (100_008, 100_009) are listed; a hero's
        // details show its attributes (the actor row's base and the level row's gain for each level above 1); the
        // first team holds the heroes with their soldiers.
        [Fact]
        public void TheServersHeroesShowTheirAttributesAndFormTheFirstTeam()
        {
            MainStage.enter(72004);
            _click(Main + "btnHeroInfo");
            _see("Win_HeroListNew/monoHeroGrid/heroItemList1/txtName: Kael the Raider");
            _click("Win_HeroListNew/monoHeroGrid/heroItemList/btnSelect");
            _see("Win_HeroInfoNEW/txtLevel: Lv.5");
            string info = TextScreen.Render();
            Assert.Contains("Win_HeroInfoNEW/monoHeroPreview/txtName: Borin Stonefist", info);
            Assert.Contains("Win_HeroInfoNEW/txtTroops: 168", info);
            Assert.Contains("Win_HeroInfoNEW/txtPhyAtk: 154", info);
            _click("Win_HeroInfoNEW/btnClose");
            _see("Win_HeroInfoNEW/", false);
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
            Assert.Equal(new[] { 1001, 1004, 1002, 0, 0 }, team.HeroList.ConvertAll(h => h.HeroID));
            Assert.Equal(240, team.TotalTroops);

            // The team's allocation: the auto button tops the heroes up from the soldiers at home, and the
            // weight shown is the weight the team carries once the allocation is sent.
            _click("Win_HeroListNew/btnClose");
            _click(Main + "btnBattleTeam");
            _click("Win_TeamEdit/btnAllocate");
            _see("Win_TeamAllocate/txtWeight: " + team.TotalWeight);
            _click("Win_TeamAllocate/btnAutoAddSoldier");
            string weight = TextScreen.Render().Split('\n').First(l => l.Contains("Win_TeamAllocate/txtWeight: "));
            _click("Win_TeamAllocate/btnAddSoldier");
            Assert.True(team.TotalTroops > 240);
            Assert.EndsWith("Win_TeamAllocate/txtWeight: " + team.TotalWeight, weight);
            Assert.Empty(Engine.Exceptions);
        }

        // A player who never named himself is sent from the map button to the name input; a
        // badly formed name is refused there, a good one is checked by the server and, on sure, taken.
        [Fact]
        public void AFirstNameIsCheckedThenSentFromTheMapButton()
        {
            Servers.GameServer server = MainStage.enter(72002);
            server.player(72002).renameTimes = 0;
            Singleton<CharacterMgr>.instance.ReNameTimes = 0;
            _click(Main + "btnMap");
            _see("/txtInfo: " + SLGLanguageSqlite.instance.GetLanguage("PlayerNameFirst"));
            _click(GUIMonoTipMessage.objName + "/btnClose");
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_GeneralTextInput/inputName")), "the name input opens after the tip");
            Assert.Equal(SLGUIViewType.MAINCITY, _NORRADORBasicUIScene<WCGGUISceneMain>.instance.viewType);
            string input = "Win_GeneralTextInput/inputName";

            Assert.True(TextScreen.Type(input, "#Bad"));
            _see("Win_GeneralTextInput/txtTips: Use letters, digits and single spaces only.");
            Assert.True(TextScreen.Type(input, "A"));
            _see("Win_GeneralTextInput/txtTips: The name is too short.");
            Assert.True(TextScreen.Type(input, "Admin Arthur"));
            _see("Win_GeneralTextInput/txtTips: The name holds a word that is not allowed.");

            // The server's check (007_002) of a good name: free.
            Assert.True(TextScreen.Type(input, "Arthur King"));
            _see("Win_GeneralTextInput/txtTips: " + SLGLanguageSqlite.instance.GetLanguage("MasterNameLImit"));
            _click("Win_GeneralTextInput/btnSure");
            Assert.True(_runUntil(() => "Arthur King" == Singleton<CharacterMgr>.instance.PlayerName && 1 == Singleton<CharacterMgr>.instance.ReNameTimes));
            _see("Win_GeneralTextInput/", false);
            // The server tells every player on in the system chat: the HUD's chat strip shows it.
            Assert.True(_runUntil(() => TextScreen.Render().Contains("monoMainChat/txtChatList: " + string.Format(Servers.GameServer.data.renameBroadcast, "Lord72002", "Arthur King"))));
        }

        // The HUD and the prosperity window show the server's prosperity (100_020) against one
        // maximum; buying it back (013_001) costs the missing points' diamonds and fills both.
        [Fact]
        public void ProsperityIsBoughtBackToItsMaximum()
        {
            Servers.GameServer server = MainStage.enter(72006);
            Servers.GameServer.Player me = server.player(72006);
            string shown = (int)me.prosperity + "/" + me.maxProsperity, full = me.maxProsperity + "/" + me.maxProsperity;
            _see("Win_Main/txtProsperity: " + shown);
            _click(Main + "btnProsperity");
            _see("Win_Prosperity/prosperityTxt: " + shown);
            // As a player sees it before buying: the window counts the recovery down each second.
            string time = System.Array.Find(TextScreen.Render().Split('\n'), l => l.Contains("Win_Prosperity/recoveryTimeTxt"));
            _see(time, false);
            // The diamonds held go down by the cost the window shows.
            string cost = System.Array.Find(TextScreen.Render().Split('\n'), l => l.Contains("Win_Prosperity/recoveryDiamodTxt: "));
            long diamonds = Singleton<CurrencyMgr>.instance.Diamond - long.Parse(cost.Substring(cost.IndexOf(": ") + 2));
            _click("Win_Prosperity/buyBtn");
            _click("Win_GeneralConfirm/btnSure");
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Prosperity/prosperityTxt: " + full) && TextScreen.Render().Contains("Win_Main/txtProsperity: " + full)));
            Assert.True(_runUntil(() => diamonds == Singleton<CurrencyMgr>.instance.Diamond));
            _click("Win_Prosperity/closeBtn");
        }

        // Bundles from the server's item notice are listed under their resource;
        // the batch window counts the bundles and their total, and use sends the count to the server, whose
        // answer takes them out of the bag.
        [Fact]
        public void ResourceBundlesAreUsedInABatch()
        {
            // The bag as a new device's (an earlier test's login filled it): the new player brings the stand-in's bundles.
            Singleton<ItemMgr>.instance.SetItemCount(201, 0);
            Singleton<ItemMgr>.instance.SetItemCount(202, 0);
            Servers.GameServer server = MainStage.enter(72003);
            Servers.GameServer.Player me = server.player(72003);
            int woodBundles = me.items[201], stoneBundles = me.items[202];
            Assert.True(_runUntil(() => woodBundles == Singleton<ItemMgr>.instance.GetItemCount(201)));
            _click(Main + "btnWood");
            _see("/txtCount: " + woodBundles);
            string list = TextScreen.Render();
            Assert.Contains("/txtCount: " + woodBundles, list);
            Assert.DoesNotContain("/txtCount: " + stoneBundles, list);
            string use = null;
            foreach (string l in list.Split('\n'))
            {
                if (l.Contains("Win_ResBundleUse/") && l.EndsWith("/btnUse [button]")) use = l.Substring(0, l.Length - 9);
            }
            _click(use);
            string batch = "Win_ResBundleBatchUse/";
            _see(batch + "txtItemUse: 1");
            Assert.Contains(batch + "txtTotalNum: 1000", TextScreen.Render());
            _click(batch + "btnAdd");
            _see(batch + "txtItemUse: " + woodBundles);
            Assert.Contains(batch + "txtTotalNum: " + woodBundles * 1000, TextScreen.Render());
            _click(batch + "btnReduce");
            _click(batch + "btnAdd");
            long wood = Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Wood);
            _click(batch + "btnUse");
            Assert.True(_runUntil(() => 0 == Singleton<ItemMgr>.instance.GetItemCount(201)));
            Assert.Equal(stoneBundles, Singleton<ItemMgr>.instance.GetItemCount(202));
            // The server adds the wood the window showed (100_005).
            Assert.True(_runUntil(() => wood + woodBundles * 1000 == Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Wood)));
            _see(batch, false);
            _click("Win_ResBundleUse/btnClose");
        }

        /// <summary>An upgrade with some seconds left, as the speed-up window is given one.</summary>
        class Upgrade : _SpeedUpWndInterface
        {
            public float left;
            public int usedId, usedNum;
            public SpeedWinType winType { get { return SpeedWinType.BuildingSpeed; } }
            public float GetUpgradeTime() { return left; }
            public void onClickMultipleBtn(int _itemId, int _num) { usedId = _itemId; usedNum = _num; }
        }

        // The items proposed are the time past the free time over the item's time, one more
        // allowed, all capped by the items held; none used is refused.
        [Fact]
        public void SpeedUpItemsCoverTheTimePastTheFreeTime()
        {
            MainStage.enter(72004);
            Singleton<CharacterMgr>.instance.FreeTime = 300;
            ItemInfo items = new ItemInfo(101, 20);
            Upgrade up = new Upgrade { left = 1800 };
            GuiWndSpeedUpItemUse wnd = SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>.instance;
            wnd.showWnd();
            Engine.Tick(0.1f);
            wnd.initWnd(items, up);
            string w = "Win_SpeedUpItemUse/";
            // (1800 - 300) / 300 = 5 items, 6 at most.
            Assert.Contains(w + "currentNum: 5", TextScreen.Render());
            Assert.Contains(w + "totalNum: 6", TextScreen.Render());
            _click(w + "addBtn");
            _click(w + "addBtn");
            Assert.Contains(w + "currentNum: 6", TextScreen.Render());
            _click(w + "speedBtn");
            Assert.Equal(101, up.usedId);
            Assert.Equal(6, up.usedNum);

            // Only 2 held: 2 proposed, 2 at most; none chosen is refused.
            up.usedNum = 0;
            wnd.initWnd(new ItemInfo(101, 2), up);
            Assert.Contains(w + "totalNum: 2", TextScreen.Render());
            _click(w + "minusBtn");
            _click(w + "minusBtn");
            _click(w + "speedBtn");
            Assert.Equal(0, up.usedNum);
            // Past the free time no more: the window goes.
            up.left = 200;
            SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond, null);
            Assert.False(wnd.isShow);
        }

        // Push settings and the VIP window: a push switch the server turns off (100_048) reads off, the
        // others on; the VIP window's arrows walk the table's levels and their experience.
        [Fact]
        public void PushSwitchesFollowTheServerAndVipLevelsTheTable()
        {
            Servers.GameServer server = MainStage.enter(72005);
            server.push(72005, 100, 48, new Servers.GameServer.Pack().putInt(3).putInt(0));
            Assert.True(_runUntil(() => !Singleton<SettingMgr>.instance.GetPushToggle(3)));
            Assert.True(Singleton<SettingMgr>.instance.GetPushToggle(4));

            server.push(72005, 100, 13, new Servers.GameServer.Pack().putInt(1).putInt(120));
            Assert.True(_runUntil(() => 1 == Singleton<CharacterMgr>.instance.VipLevel));
            _click(Main + "gUIMonoPlayerInfo/btnVip");
            _see("Win_Vip/txtLeftVipLevel: VIP 1");
            Assert.Contains("Win_Vip/txtExpMax: " + VipTable.VipsByKey(1).VipExp, TextScreen.Render());
            _click("Win_Vip/BtnArrowRight");
            _see("Win_Vip/txtLeftVipLevel: VIP 2");
            for (int i = 0; i < VipTable.Count; i++)
            {
                if (TextScreen.Click("Win_Vip/BtnArrowRight")) Engine.Tick(0.1f);
            }
            Assert.Contains("Win_Vip/txtRightVipLevel: VIP " + (VipTable.Count - 1), TextScreen.Render());
            Assert.DoesNotContain("Win_Vip/BtnArrowRight", TextScreen.Render());
            _click("Win_Vip/BtnClosed");
        }

        // The army buildings' window lists the troops of the city's barracks (the server's create
        // notice, 100_007); a line opens that troop's recruit window; closing both gives the HUD back.
        [Fact]
        public void ArmyBuildingsListTheBarracksTroopsAndOpenTheirRecruitWindow()
        {
            Servers.GameServer server = MainStage.enter(72006);
            server.push(72006, 100, 7, new Servers.GameServer.Pack().putLong(91003).putInt(3).putInt(5).putInt(6));
            Assert.True(_runUntil(() => null != Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks)));
            _click(Main + "btnArmyBuilding");
            _see("Win_SoliderManage/itemTemplate(Clone)/txtName: Dwarf Warrior");
            Assert.DoesNotContain("Win_Main/btnSetting", TextScreen.Render());
            _click("Win_SoliderManage/itemTemplate(Clone)/btnSelect");
            _see("Win_SoliderInfo/soliderNameTxt_0: Dwarf Warrior");
            _click("Win_SoliderInfo/closeBtn");
            _click("Win_SoliderManage/btnClose");
            _see("Win_Main/btnSetting");
            Assert.Empty(Engine.Exceptions);
        }

        // A ground waiting for its boss has a monster in the city, tagged PatrolMonster;
        // a tap on it (as the city's input hands it on) opens that ground's challenge.
        [Fact]
        public void CityPatrolMonsterOpensItsGroundsChallenge()
        {
            MainStage.enter(72007);
            GameObject monster = null;
            Assert.True(_runUntil(() => null != (monster = GameObject.Find("PatrolMonster_1"))));
            Assert.Equal("PatrolMonster", monster.tag);
            Singleton<WCGInputListener>.instance.currentInput.OnClick(monster);
            Assert.True(SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.isShow);
            Assert.Contains("Win_TerritoryLockChallenge/nameTxt: " + SLGLanguageSqlite.instance.GetLanguage(CityMapTable.CityMapsByKey(1).Name), TextScreen.Render());
        }
    }
}
