using System;
using System.IO;
using SLGGame;
using UnityEngine;

namespace Tests
{
    /// <summary>
    /// Local saves, remark red dots, Lua windows.
    /// </summary>
    [Collection("Engine")]
    public class MiscTests : IDisposable
    {
        private readonly string _m_dir = Path.Combine(Path.GetTempPath(), "misc-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _m_oldDir = Engine.PersistentPath;

        public MiscTests()
        {
            Engine.PersistentPath = _m_dir;
        }

        public void Dispose()
        {
            Engine.PersistentPath = _m_oldDir;
            try { Directory.Delete(_m_dir, true); } catch (IOException) { }
        }

        private static bool _runUntil(Func<bool> _cond, float _seconds = 5f)
        {
            return MainStage.runUntil(_cond, _seconds, 2);
        }

        // The login token survives a reload of its save; a half pair is never kept.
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

        // The SDK's registration info (escaped player_info) is kept and read back.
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

        // A PVE chapter red dot set, then read by a new info after the prefs are reloaded from disk; any saved bytes
        // come back as they were.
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

            Engine.PersistentPath = _m_dir;
            PVELockClickRemarkInfo reloaded = new PVELockClickRemarkInfo();
            reloaded.sendRequest();
            Assert.True(reloaded.HasNew);
            reloaded.SetClickNew();
            PVELockClickRemarkInfo again = new PVELockClickRemarkInfo();
            again.sendRequest();
            Assert.False(again.HasNew);

            // The remark save gives back any bytes it kept, also bytes that are no text.
            byte[] data = { 1, 0x80, 0xFF, 0 };
            new WCGRemarkSysLocalSave().SetData(99, data);
            Engine.PersistentPath = _m_dir;
            Assert.Equal(data, new WCGRemarkSysLocalSave().getDataByDataType(99));
        }

        // The Lua environment is made from the scripts' bundle, and a Lua window runs its script on show.
        [Fact]
        public void LuaWindowRunsItsScript()
        {
            GameObject go = new GameObject("LuaMain");
            go.AddComponent<LuaMainMono>();
            bool inited = false;
            LuaMainMono.Instance.LuaInit(() => inited = true);
            Assert.True(_runUntil(() => inited));
            Assert.NotNull(LuaMainMono.Instance.LuaEnv);

            SLGGame.Lua.LuaBasicWnd wnd = SLGGame.Lua.LuaBasicWnd.GetWnd("LuaSample", "LuaSampleWnd", GarvaFen.EALUIWndLayer.ADDITION);
            Assert.Same(wnd, SLGGame.Lua.LuaBasicWnd.GetWnd("LuaSample", "Other", GarvaFen.EALUIWndLayer.ADDITION));
            wnd.showWnd();
            Assert.True(_runUntil(() => wnd.LuaUIController.Get<int>("showCount") == 1));
            Assert.Equal("LuaSample 1", wnd.LuaUIController.Get<string>("title"));
            UnityEngine.Object.Destroy(go);
        }
    }
}
