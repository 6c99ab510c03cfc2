using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// The PHP configs (function switches, goods with the store's prices), payment from the recharge gift
    /// window through SDK protocol 003 (unpaid is refused) and the tracking points.
    /// </summary>
    [Collection("Engine")]
    public class SdkTests : IDisposable
    {
        private readonly string _m_dir = Path.Combine(Path.GetTempPath(), "sdk-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _m_oldDir = Engine.PersistentPath;
        private readonly Servers.PhpServer _m_php = new Servers.PhpServer();
        private readonly WCGPlatLoginInfo _m_plat;
        private readonly List<string> _m_oldUrls;
        private readonly string _m_oldData = Servers.PhpServer.dataFile;

        public SdkTests()
        {
            MainStage.setUp(GetType());
            // As at a start: no goods catalogue yet (the store-price walk the pay init starts would go over an earlier one).
            typeof(WCGSingleton<WCGPHPGoodsConfigMgr>).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            Engine.PersistentPath = _m_dir;
            Engine.Tick(0.1f);
            _m_php.Start();
            _m_plat = WCGGame.instance.mainCamera.platInfo;
            _m_oldUrls = _m_plat.phpUrlForLoginList;
            _m_plat.phpUrlForLoginList = new List<string> { _m_php.configUrl };
        }

        public void Dispose()
        {
            if (GuiWndRechargeGift.instance.isShow) GuiWndRechargeGift.instance.hideWnd(null);
            Singleton<WCGOutCombatTutorialMgr>.instance.clear();
            MainStage.leave();
            _m_plat.phpUrlForLoginList = _m_oldUrls;
            _m_php.Stop();
            Servers.PhpServer.dataFile = _m_oldData;
            Servers.DeviceSdk.reset();
            Engine.Reset();
            Engine.PersistentPath = _m_oldDir;
            try { Directory.Delete(_m_dir, true); } catch (IOException) { }
        }

        static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds);
        }

        /// <summary>The operator's data for the stand-ins: the shipped data with one entry replaced.</summary>
        void _data(string _key, string _json)
        {
            System.Text.Json.Nodes.JsonNode data = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(_m_oldData));
            data[_key] = System.Text.Json.Nodes.JsonNode.Parse(_json);
            Directory.CreateDirectory(_m_dir);
            Servers.PhpServer.dataFile = Path.Combine(_m_dir, "php.json");
            File.WriteAllText(Servers.PhpServer.dataFile, data.ToJsonString());
        }

        /// <summary>The start's PHP config download (it brings the function switches and the goods with it).</summary>
        void _downloadPhpConfig()
        {
            bool done = false;
            WCGGame.instance.mainCamera.StartCoroutine(WCGSingleton<WCGPHPConfigMgr>.instance.DownloadPhpConfigTxtCoroutine(() => done = true));
            Assert.True(_runUntil(() => done), "the PHP config");
        }

        /// <summary>As the SDK's init does: asks how the platform pays (its answers come together).</summary>
        static void _payInit()
        {
            WCGSDKAPIPayMgr.instance.init();
            Assert.True(_runUntil(() => WCGSDKAPIPayMgr.instance.isHaveSDKShowPrice));
        }

        static int _sdkCalls(int _main, int _sub)
        {
            return Servers.DeviceSdk.instance.requests.Count(r => r.Contains("\"mainId\":" + _main + ",\"subId\":" + _sub + ","));
        }

        const string GIFT = "Main Camera/uiRootRectTrans/UIRoot/NORMAL/Win_RechargeGift/";
        const string DETAILS = "Main Camera/uiRootRectTrans/UIRoot/NORMAL/Win_RechargeGiftBagDetails/";

        // The gift window lists the server's gift bags with the store's prices (as the operator set them);
        // buying one from its details gets an order from the SDK, whose payment is refused while unpaid, then
        // the payment check: nothing is bought and the window stays. Once the store says paid, the order, the
        // payment and its check go through and it closes.
        [Fact]
        public void GiftIsNotBoughtUnpaidAndGoesThroughTheStoreWhenPaid()
        {
            _data("storePrices", "{\"gift.first\":\"US$0.99\",\"gift.month\":\"US$3.99\",\"gift.diamond\":\"US$9.99\"}");
            _payInit();
            _downloadPhpConfig();
            MainStage.enter(300001);
            Servers.DeviceSdk sdk = Servers.DeviceSdk.instance;
            Assert.True(TextScreen.Click("Main Camera/uiRootRectTrans/UIRoot/NORMAL/Win_Main/btnAddDiamond"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains(GIFT + "grid/itemTemplate1/priceTxt: US$3.99")), TextScreen.Render());
            Assert.Contains(GIFT + "grid/itemTemplate1/nameTxt: Monthly Card", TextScreen.Render());

            Assert.True(TextScreen.Click(GIFT + "grid/itemTemplate1/detailsBtn"));
            MainStage.see(DETAILS + "priceTxt: US$3.99");
            Assert.True(TextScreen.Click(DETAILS + "buyBtn"));
            Assert.True(_runUntil(() => sdk.trackedEvents.Any(e => e.StartsWith("2006|"))), "the payment is refused");
            Assert.True(_runUntil(() => _sdkCalls(3, 6) == 1), "the payment check");
            Assert.Contains(sdk.trackedEvents, e => e.StartsWith("2004|") && e.Contains("|GO"));
            Assert.Equal(1, _sdkCalls(3, 3));
            Assert.DoesNotContain(sdk.appsFlyerEvents, e => e.StartsWith("af_purchase"));
            Assert.True(GuiWndRechargeGiftBagDetails.instance.isShow);

            sdk.paid = true;
            Assert.True(TextScreen.Click(DETAILS + "buyBtn"));
            Assert.True(_runUntil(() => !GuiWndRechargeGiftBagDetails.instance.isShow), "paid, the details close");
            Assert.Contains(sdk.trackedEvents, e => e.StartsWith("2002|") && e.Contains("|GO"));
            Assert.Contains(sdk.trackedEvents, e => e.StartsWith("2005|"));
            Assert.Equal(2, _sdkCalls(3, 2));
            Assert.True(_runUntil(() => _sdkCalls(3, 6) == 2), "the payment check");
            Assert.Contains("af_purchase af_revenue=4.99,af_currency=USD", sdk.appsFlyerEvents);
            Assert.Empty(Engine.Exceptions);
        }
    
        // The switches come with the PHP config; only "st" 1 enables, an absent id or "st" stays on;
        // an unreadable answer is not taken, and what it cleared reads as on.
        [Fact]
        public void FunctionSwitchesComeWithThePhpConfig()
        {
            _data("functions", "[{\"id\":1,\"st\":0},{\"id\":2,\"st\":1},{\"id\":3,\"st\":2},{\"id\":4},{\"st\":0}]");
            _downloadPhpConfig();
            WCGPHPGameFunctionConfigMgr cfg = WCGSingleton<WCGPHPGameFunctionConfigMgr>.instance;
            Assert.True(cfg.isDownloadSuc);
            Assert.False(cfg.isEnable((EWCGPHPGameFunctionId)1));
            Assert.True(cfg.isEnable((EWCGPHPGameFunctionId)2));
            Assert.False(cfg.isEnable((EWCGPHPGameFunctionId)3));
            Assert.True(cfg.isEnable((EWCGPHPGameFunctionId)4));
            Assert.True(cfg.isEnable((EWCGPHPGameFunctionId)5));

            _data("functions", "[{\"id\":\"x\"}]");
            _downloadPhpConfig();
            Assert.False(cfg.isDownloadSuc);
            Assert.True(cfg.isEnable((EWCGPHPGameFunctionId)1));
        }

        // The catalogue takes the store's price where the store has one, the PHP price elsewhere; a
        // product it can't read fails the catalogue, which keeps what it read before it.
        [Fact]
        public void GoodsTakeTheStorePricesAndABadEntryFailsTheCatalogue()
        {
            _data("storePrices", "{\"gift.first\":\"US$0.99\",\"gift.month\":\"US$4.99\"}");
            _payInit();
            _downloadPhpConfig();
            WCGPHPGoodsConfigMgr goods = WCGSingleton<WCGPHPGoodsConfigMgr>.instance;
            Assert.True(_runUntil(() => null != goods.getGoodsInfo(2L) && goods.getGoodsInfo(1L).getShowPrice() == "US$0.99" && goods.getGoodsInfo(2L).getShowPrice() == "US$4.99"), "the store's prices");
            Assert.Equal("$9.99", goods.getGoodsInfo("gift.diamond").getShowPrice());
            Assert.Equal(980, goods.getGoodsInfo(3L).gem_count);
            Assert.Equal(20L, goods.getGoodsInfo(2L).guildReward_list.Single().num);

            bool? ok = null;
            _data("goods", "[{\"AppGoodID\":\"gift.first\",\"Sort\":1,\"GameGoodID\":1,\"showPrice\":\"$0.99\",\"RechargePrice\":\"0.99\"},{\"AppGoodID\":\"gift.none\",\"Sort\":\"x\",\"GameGoodID\":9}]");
            goods.reqGameGoodsInfo(_r => ok = _r);
            Assert.True(_runUntil(() => ok.HasValue));
            Assert.False(ok.Value);
            Assert.Single(goods.goodsInfoCfgList);
            Assert.Null(goods.getGoodsInfo(2L));
        }

        // The start's points go before the PHP config arrives; then a login point reaches the SDK only
        // while the config's switch is on (AppsFlyer gets it anyway); main points need either log flag, detail points the detail flag; the SDK's own event
        // (6/1) is tracked too; the tutorial is sent once, and the next launch sends no steps but purchases.
        [Fact]
        public void TrackingPointsFollowThePhpSwitchAndTheLogFlags()
        {
            Servers.DeviceSdk sdk = Servers.DeviceSdk.instance;
            LANRARIALoginLogPointMgr log = LANRARIALoginLogPointMgr.instance;
            Func<EWCGMechanistPHPEventIndex, bool> sent = _e => sdk.trackedEvents.Any(t => t.StartsWith((int)_e + "|"));
            // As at the program's start: no config yet.
            typeof(WCGSingleton<WCGPHPConfigMgr>).GetField("_g_instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.LAUNCH);
            Assert.True(_runUntil(() => sent(EWCGMechanistPHPEventIndex.LAUNCH)));
            _downloadPhpConfig();
            log.addMainLog(EWCGMechanistPHPEventIndex.SDKLOGIN_BEGIN);
            Assert.True(_runUntil(() => sdk.appsFlyerEvents.Contains("SDKLOGIN_BEGIN af_content=")));
            Assert.False(sent(EWCGMechanistPHPEventIndex.SDKLOGIN_BEGIN));

            _data("isOpenPHPAD", "true");
            _downloadPhpConfig();
            try
            {
                log.addMainLog(EWCGMechanistPHPEventIndex.SDKLOGIN_SUC);
                log.addDetailLog(EWCGMechanistPHPEventIndex.GAME_LOGIN);
                log.setNeedMainLog(false);
                log.addMainLog(EWCGMechanistPHPEventIndex.GAME_AUTO_LOGIN);
                log.setNeedDetailLog(true);
                log.addMainLog(EWCGMechanistPHPEventIndex.LS_ENTERGAME_SUC);
            }
            finally
            {
                log.setNeedMainLog(true);
                log.setNeedDetailLog(false);
            }
            sdk.push(6, 1, "{\"eventId\":" + (int)EWCGMechanistPHPEventIndex.LAUNCH + ",\"Info\":\"from-sdk\"}");
            // The points reach the SDK in order: once the SDK's own event is tracked, the ones before it are in.
            Assert.True(_runUntil(() => sdk.trackedEvents.Contains((int)EWCGMechanistPHPEventIndex.LAUNCH + "||from-sdk")));
            Assert.True(sent(EWCGMechanistPHPEventIndex.SDKLOGIN_SUC));
            Assert.False(sent(EWCGMechanistPHPEventIndex.GAME_LOGIN));
            Assert.False(sent(EWCGMechanistPHPEventIndex.GAME_AUTO_LOGIN));
            Assert.True(sent(EWCGMechanistPHPEventIndex.LS_ENTERGAME_SUC));

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.TUTORIAL);
            Assert.True(_runUntil(() => sent(EWCGMechanistPHPEventIndex.TUTORIAL)));
            sdk.trackedEvents.Clear();
            WCGSDKMainId004ProtocolMgr nextLaunch = new WCGSDKMainId004ProtocolMgr();
            nextLaunch.processAD(string.Empty, EWCGMechanistPHPEventIndex.LAUNCH);
            nextLaunch.processPurchaseEvent("7", MechanistPurchaseEvent.SDKPAY_FAIL);
            Assert.True(_runUntil(() => sdk.trackedEvents.Count > 0));
            Assert.Equal(new[] { (int)MechanistPurchaseEvent.SDKPAY_FAIL + "|7|" }, sdk.trackedEvents);
        }
    }
}
