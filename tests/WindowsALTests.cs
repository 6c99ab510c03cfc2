using System;
using ALBasicProtocolPack;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// Windows A-L and the state they show: the guild from the server's 010 messages, the confirm and
    /// donate windows, and the rules of GuildMgr, ItemMgr and CurrencyMgr they rest on.
    /// </summary>
    [Collection("Engine")]
    public class WindowsALTests : IDisposable
    {
        static bool _g_tables;

        public WindowsALTests()
        {
            Engine.Reset();
            // ALMonoTaskMgr keeps its instance across Engine.Reset (it compares without Unity's null), so a window
            // loaded after another test's reset would wait for a task runner that is gone.
            typeof(GarvaFen.ALMonoTaskMgr).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            if (!_g_tables)
            {
                _g_tables = true;
                Engine.RunInitializeOnLoadMethods(typeof(GuildMgr).Assembly);
                CLRefDataModule.Init(null);
            }
            Singleton<GuildMgr>.instance.ClearGuild();
        }

        public void Dispose()
        {
            if (null != WCGGSClientListener.instance)
            {
                GUIWndGuildNoneBehavior.instance.hideWnd(null);
                GUIWndGuildDailyGoals.instance.hideWnd(null);
                MainStage.leave();
            }
            GUIWndGuild.instance.hideWnd(null);
            GUIWndGeneralConfirm.instance.hideWnd(null);
            GUIWndGuildDonate.instance.hideWnd(null);
            GUIWndTipMessage.instance.hideWnd(null);
            Singleton<GuildMgr>.instance.ClearGuild();
            Engine.Reset();
        }

        /// <summary>Hands a message body to the 010 main dealer, as the GS dispatcher does.</summary>
        static void _deal010(byte _sub, ALProtocolBuffer _buf)
        {
            byte[] bytes = _buf.toArray();
            new WCGSGMainDealer_010_GuildOp().dealProtocol(null, _sub, new ALProtocolBuffer(bytes, 0, bytes.Length));
        }

        static void _guildInfo(long _id, string _name, string _code, int _level, int _prosperity, string _internalAnn)
        {
            ALProtocolBuffer buf = new ALProtocolBuffer();
            buf.putInt((int)GuildResEnum.Success);
            buf.putLong(_id);
            buf.putString(_name);
            buf.putString(_code);
            buf.putInt(_level);
            buf.putInt(_prosperity);
            buf.putInt((int)GuildApplyMode.Apply);
            buf.putString("1:1;2:2;3:3");
            buf.putInt(1);
            buf.putInt(3);
            buf.putString("Welcome all");
            buf.putString(_internalAnn);
            _deal010(40, buf);
        }

        static void _memberAdd(long _uid, string _name, GuildJob _job, long _power)
        {
            ALProtocolBuffer buf = new ALProtocolBuffer();
            buf.putInt((int)GuildResEnum.Success);
            buf.putLong(_uid);
            buf.putString(_name);
            buf.putInt(10);
            buf.putInt(1);
            buf.putLong(_power);
            buf.putInt((int)_job);
            buf.putLong(0);
            buf.putInt(1);
            buf.putInt(200);
            buf.putInt(200);
            _deal010(25, buf);
        }

        static void _kick(long _uid)
        {
            ALProtocolBuffer buf = new ALProtocolBuffer();
            buf.putInt((int)GuildResEnum.Success);
            buf.putLong(_uid);
            _deal010(32, buf);
        }

        static long _self { get { return Singleton<CharacterMgr>.instance.PlayerId; } }

        /// <summary>As after login: the main stage with the game server stand-in, the guild function open.</summary>
        static Servers.GameServer _enter(long _uid)
        {
            MainStage.setUp(typeof(WindowsALTests));
            MainStage.loadCommonInfo();
            Servers.GameServer server = MainStage.enter(_uid);
            Singleton<WCGAccountMgr>.instance.UID = _uid;
            Singleton<CharacterMgr>.instance.SetPlayerID();
            Singleton<UnlockFunctionMgr>.instance.unlockFunctionSet.Add(EnumFunctionType.Guild);
            return server;
        }

        static void _click(string _path)
        {
            MainStage.click(_path);
        }

        static void _see(string _text)
        {
            MainStage.see(_text);
        }

        // Through the stand-in: from the HUD a new player creates a guild (010_001) and enters it, every player
        // hears of it in the chat (100_047); the members page (010_010), a donation (010_054: gold, prosperity, the day's
        // count) and the daily goals with their reward (010_061/062) follow the server's guild.
        [Fact]
        public void APlayerCreatesAGuildDonatesAndTakesTheDailyGoalsReward()
        {
            const long uid = 72101;
            _enter(uid);
            _click("Win_Main/btnGuild");
            _click("Win_GuildNone/btnCreateGuild");
            Assert.True(TextScreen.Type("Win_GuildNoneBehavior/inputName", "Iron Wolves"));
            // No code yet: shorter than the table's least, refused with its tip.
            _click("Win_GuildNoneBehavior/btnCreate");
            _see(SLGLanguageSqlite.instance.GetLanguage("GuildCodeLImit"));
            Assert.True(TextScreen.Type("Win_GuildNoneBehavior/inputCode", "IWF"));
            _click("Win_GuildNoneBehavior/btnCreate");
            _see("monoSubGuildInfo/txtGuildName: [IWF]Iron Wolves");
            Assert.True(Singleton<GuildMgr>.instance.IsPresident());

            _click("Win_Guild/tgMember");
            _see("monoMemberGrid/itemTemplate0/txtName: Lord72101");
            _click("Win_Guild/tgInfo");
            _click("monoSubGuildInfo/btnDonate");
            long gold = Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Gold);
            _click("Win_GuildDonate/btnNormalDonate");
            _see("monoSubGuildInfo/txtProsperity: 5");
            Assert.Equal(gold - GuildDonateTable.GuildDonatesByKey(1).DonateCost(0).Value.ItemNum, Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Gold));
            Assert.Equal(1, Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate));
            _click("Win_GuildDonate/btnClose");

            _click("monoSubGuildInfo/btnDailyGoals");
            _see("itemTemplate/txtProgress: 1/10");
            long diamonds = Singleton<CurrencyMgr>.instance.Diamond;
            _click("Win_GuildDailyGoals/btnGetRereward");
            _see("Win_GuildDailyGoals/btnGetRereward [button (disabled)]");
            Assert.True(MainStage.runUntil(() => Singleton<CurrencyMgr>.instance.Diamond > diamonds));
            _click("Win_GuildDailyGoals/btnClose");
            _click("Win_Guild/btnClose");
            _see("monoMainChat/txtChatList: Lord72101 founded the guild [IWF]Iron Wolves");
            Assert.Empty(Engine.Exceptions);
        }

        // A player without a guild finds another player's guild in the join list (010_002) and joins it (010_003).
        [Fact]
        public void APlayerJoinsAGuildFromTheJoinList()
        {
            const long uid = 72102, boss = 72103;
            Servers.GameServer server = _enter(uid);
            server.guilds.Add(new Servers.GameServer.Guild { id = 5, name = "Dawn", code = "DWN", flag = "1:1;2:2;3:3", language = 1, members = { boss } });
            server.player(boss).guildId = 5;
            _click("Win_Main/btnGuild");
            _click("Win_GuildNone/btnJoinGuild");
            _see("monoJoinGrid/itemTemplate0/txtGuildName: [DWN]Dawn");
            _click("monoJoinGrid/itemTemplate0/btnJoin");
            _see("Win_Guild/monoSubGuildInfo/txtMember: 2/25");
            Assert.Equal(5, Singleton<GuildMgr>.instance.guildInfo.guildSid);
            Assert.False(Singleton<GuildMgr>.instance.IsPresident());
            Assert.Empty(Engine.Exceptions);
        }

        // The guild's info and its prosperity come from the server through the 010 dealers into GuildMgr,
        // and the guild window's guild page shows them, following a later change.
        [Fact]
        public void GuildMessagesFillGuildMgrAndTheGuildWindowShowsThem()
        {
            _guildInfo(7, "Dawn", "DWN", 2, 150, "Gather at noon");
            _memberAdd(_self, "Me", GuildJob.President, 900);

            GuildMgr mgr = Singleton<GuildMgr>.instance;
            Assert.True(mgr.IsGuildMember());
            Assert.True(mgr.IsPresident());
            Assert.Equal("Dawn", mgr.guildInfo.guildName);
            Assert.Equal(GuildApplyMode.Apply, mgr.guildInfo.applyMode);
            Assert.Equal("GuildLanguage_1", mgr.guildInfo.guildLang);

            GUIWndGuild.instance.OpenGuildWnd(GuildTogType.GuildInfo);
            Engine.Tick(0.1f);
            string screen = TextScreen.Render();
            Assert.Contains("[DWN]Dawn", screen);
            Assert.Contains("Lv.2", screen);
            Assert.Contains(": 150", screen);
            Assert.Contains("Gather at noon", screen);

            ALProtocolBuffer prosperity = new ALProtocolBuffer();
            prosperity.putInt((int)GuildResEnum.Success);
            prosperity.putInt(320);
            _deal010(51, prosperity);
            Engine.Tick(0.1f);
            Assert.Equal(320, mgr.guildInfo.guildProsperity);
            Assert.Contains(": 320", TextScreen.Render());

            // The guild's cities (city 2 at level 1, city 4 at level 3): the cities page lists the highest first.
            ALProtocolBuffer cities = new ALProtocolBuffer();
            cities.putInt((int)GuildResEnum.Success);
            cities.putInt(2);
            cities.putInt(2);
            cities.putInt(1);
            cities.putBool(false);
            cities.putInt(4);
            cities.putInt(3);
            cities.putBool(true);
            _deal010(41, cities);
            Assert.Equal(2, mgr.guildInfo.occupyCity);
            Assert.True(mgr.guildWorldCityInfoDic[4].isAbandoning);

            GUIWndGuild.instance.OpenGuildWnd(GuildTogType.GuildCity);
            Engine.Tick(0.1f);
            screen = TextScreen.Render();
            int high = screen.IndexOf("Lv.3 " + SLGLanguageSqlite.instance.GetLanguage(GrandMapCityTable.GrandMapCitysByKey(4).Name));
            int low = screen.IndexOf("Lv.1 " + SLGLanguageSqlite.instance.GetLanguage(GrandMapCityTable.GrandMapCitysByKey(2).Name));
            Assert.True(high >= 0 && low > high);
            Assert.DoesNotContain("Gather at noon", screen);
        }

        // A failed reply leaves the guild as it was and shows the tip named after the error.
        [Fact]
        public void AFailedGuildReplyShowsItsErrorTipAndChangesNothing()
        {
            _guildInfo(7, "Dawn", "DWN", 2, 150, "Gather at noon");
            ALProtocolBuffer buf = new ALProtocolBuffer();
            buf.putInt((int)GuildResEnum.PermissionDenied);
            buf.putString("Taken over");
            _deal010(20, buf);
            Engine.Tick(0.1f);

            Assert.Equal("Welcome all", Singleton<GuildMgr>.instance.guildInfo.guildExternalAnnouce);
            Assert.Contains("GuildError_PermissionDenied", TextScreen.Render());
        }

        // Members come and go by the server's word; the job sort puts the president first, and a kick of the
        // player himself leaves him without a guild.
        [Fact]
        public void MembersJoinAreSortedByJobAndAKickOfThePlayerEndsTheGuild()
        {
            _guildInfo(7, "Dawn", "DWN", 2, 150, string.Empty);
            _memberAdd(_self + 1, "Elite", GuildJob.Elite, 5000);
            _memberAdd(_self, "Me", GuildJob.VicePresident, 100);
            _memberAdd(_self + 2, "Boss", GuildJob.President, 50);

            GuildMgr mgr = Singleton<GuildMgr>.instance;
            Assert.Equal(3, mgr.memberList.Count);
            Assert.True(mgr.IsPresidentAndVice());
            Assert.False(mgr.IsPresident());

            mgr.DictionaryJobSort(mgr.memberList);
            Assert.Equal(new[] { "Boss", "Me", "Elite" }, new System.Collections.Generic.List<GuildMemberInfo>(mgr.memberList.Values).ConvertAll(x => x.name).ToArray());
            mgr.DictionaryRankSort(mgr.memberList);
            Assert.Equal("Elite", new System.Collections.Generic.List<GuildMemberInfo>(mgr.memberList.Values)[0].name);

            _kick(_self + 1);
            Assert.Equal(2, mgr.memberList.Count);
            Assert.True(mgr.IsGuildMember());

            _kick(_self);
            Assert.False(mgr.IsGuildMember());
            Assert.Empty(mgr.memberList);
        }

        // The confirm window shows its question; sure closes it and runs the action.
        [Fact]
        public void TheConfirmWindowRunsItsActionOnSure()
        {
            bool sure = false;
            GUIWndGeneralConfirm.instance.OpenShowInfoWnd("Give up the city?", () => sure = true);
            Engine.Tick(0.1f);
            Assert.Contains("Give up the city?", TextScreen.Render());

            Assert.True(TextScreen.Click("btnSure"));
            Engine.Tick(0.1f);
            Assert.True(sure);
            Assert.False(GUIWndGeneralConfirm.instance.isShow);
            Assert.DoesNotContain("Give up the city?", TextScreen.Render());
        }

        // The donate window reads its two donations from the table and counts the player's gold and diamonds
        // against them (red when short); currencies are items, so ItemMgr answers them from CurrencyMgr.
        [Fact]
        public void TheDonateWindowCountsTheTableCostsAgainstThePlayersCurrencies()
        {
            Singleton<CurrencyMgr>.instance.SetItemValue(EnumItemType.Gold, 500);
            Singleton<CurrencyMgr>.instance.SetItemValue(EnumItemType.DIAMOND, 40);
            Assert.Equal(500, Singleton<ItemMgr>.instance.GetItemCount(2));
            Assert.Equal(40, Singleton<ItemMgr>.instance.GetItemCount(1));
            Assert.Equal(40, Singleton<CurrencyMgr>.instance.Diamond);
            Assert.Equal(2, Singleton<ItemMgr>.instance.GetItemID(EnumItemType.Gold));

            GUIWndGuildDonate.instance.showWnd(null);
            Engine.Tick(0.1f);
            string screen = TextScreen.Render();
            Assert.Contains(": 500/" + StringUtil.UintConversionReal(1000), screen);
            Assert.Contains(": 40/20", screen);
            Assert.StartsWith(DmConstant.DmColorStringRed + "500" + DmConstant.DmColorEnd, Singleton<ItemMgr>.instance.GetStringNeedItemCount(2, 1000));
            Assert.StartsWith("40/", Singleton<ItemMgr>.instance.GetStringNeedItemCount(1, 20));
        }
    }
}
