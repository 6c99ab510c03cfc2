using System;
using System.IO;
using SLGGame;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// Local saves, remark red dots, goods prices, SDK test panel, Lua windows, debug overlay.
    /// </summary>
    [Collection("Engine")]
    public class MiscTests : IDisposable
    {
        private readonly string _m_dir = Path.Combine(Path.GetTempPath(), "misc-tests-" + Guid.NewGuid().ToString("N"));

        public MiscTests()
        {
            Engine.PersistentPath = _m_dir;
            Engine.Reset();
        }

        public void Dispose()
        {
            Engine.Reset();
            try { Directory.Delete(_m_dir, true); } catch (IOException) { }
        }

        // Job 10: the login token survives a reload of its save; a half pair is never kept.
        [Fact]
        public void LoginTokenIsSavedAndReadBack()
        {
            WCGLoginTokenSetting.instance.SaveLoginToken("100001", "tok-abc");
            WCGLoginTokenSetting reloaded = new WCGLoginTokenSetting("loginTokenSetting");
            Assert.True(reloaded.HasLoginToken());
            Assert.Equal("100001", reloaded.GetLoginUID());
            Assert.Equal("tok-abc", reloaded.GetLoginToken());

            WCGLoginTokenSetting.instance.SaveLoginToken("100001", null);
            Assert.False(new WCGLoginTokenSetting("loginTokenSetting").HasLoginToken());
        }

        // Job 10: the SDK's registration info (escaped player_info) is kept and read back.
        [Fact]
        public void SdkRegistrationInfoIsSavedAndReadBack()
        {
            string playerInfo = Uri.EscapeDataString("{\"regip\":\"127.0.0.1\",\"nation\":\"US\",\"orgfrom\":\"guest\",\"email\":\"\"}");
            Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo("player_info:" + playerInfo);
            Ixdalor2SDKUserRegistLocalSave reloaded = new Ixdalor2SDKUserRegistLocalSave();
            Assert.Equal("guest", reloaded.Orgfrom);
            Assert.Equal("US", reloaded.RegNation);

            Ixdalor2SDKUserRegistLocalSave.instance.SaveRegInfo("not json");
            Assert.Equal("guest", new Ixdalor2SDKUserRegistLocalSave().Orgfrom);
        }

        // Job 10: a PVE chapter red dot set, then read by a new info after the prefs are reloaded from disk.
        [Fact]
        public void RemarkRedDotSurvivesReload()
        {
            PVELockClickRemarkInfo info = new PVELockClickRemarkInfo();
            int done = 0;
            info.regDelegate(() => done++);
            info.sendRequest();
            Assert.True(info.isInit);
            Assert.Equal(1, done);
            Assert.False(info.HasNew);
            info.SetHasNew();

            Engine.Reset();
            PVELockClickRemarkInfo reloaded = new PVELockClickRemarkInfo();
            reloaded.sendRequest();
            Assert.True(reloaded.HasNew);
            reloaded.SetClickNew();
            PVELockClickRemarkInfo again = new PVELockClickRemarkInfo();
            again.sendRequest();
            Assert.False(again.HasNew);
        }

        // Job 7: the SDK's own price wins over the catalogue's.
        [Fact]
        public void GoodsShowPricePrefersSdkPrice()
        {
            WCGPHPGameGoodsInfoConfig goods = new WCGPHPGameGoodsInfoConfig();
            goods.show_price = "$0.99";
            Assert.Equal("$0.99", goods.getShowPrice());
            goods.ShowPriceBySDK = "0,99 €";
            Assert.Equal("0,99 €", goods.getShowPrice());
        }
    }
}
