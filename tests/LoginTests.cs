using System;
using System.IO;
using System.Linq;
using GarvaFen;
using Host;
using SDKTest;
using Servers;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// Token and account login, guest login over the web and the SDK test panel, account
    /// binding and switching, on the stand-ins, from the state the program's start leads to.
    /// </summary>
    [Collection("Engine")]
    public class LoginTests : IDisposable
    {
        private const string ROOT = "Main Camera/uiRootRectTrans/UIRoot/";
        private readonly string _m_dir = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _m_oldDir = Engine.PersistentPath;
        private LoginServer _m_login;

        public LoginTests()
        {
            _m_login = StartAgain.setUp(_m_dir);
            // The program's start (its first scene again after the engine's reset): it logs in as guest on its own.
            FirstScene.build(typeof(WCGMainCameraMono).Assembly);
            Assert.True(_runUntil(_inGame, 30f), "the start's login " + _state());
        }

        public void Dispose()
        {
            StartAgain.settle();
            WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye = EWCGDeviceOSType.Android;
            StartAgain.tearDown(_m_login, _m_dir, _m_oldDir);
        }

        // A login server again, as after a restart: its saves are read back.
        private void _startLoginServer()
        {
            _m_login = StartAgain.startLoginServer(_m_login);
        }

        private static bool _runUntil(Func<bool> _cond, float _seconds = 10f)
        {
            return MainStage.runUntil(_cond, _seconds, 2);
        }

        // Logged in to the game server and out of the login stage (a new player's tutorial or the main stage).
        private static bool _inGame()
        {
            return null != WCGGSClientListener.instance && WCGGSClientListener.instance.isLogin && GameServer.instance.isOnline(Singleton<WCGAccountMgr>.instance.UID)
                && null != ALGameStageCore.instance.curGameStage && !(ALGameStageCore.instance.curGameStage is WCGPStageLogin);
        }

        private string _state()
        {
            return "LS: " + string.Join(",", _m_login.log) + " GS: " + string.Join(",", GameServer.instance.requests.Take(10)) + " stage: " + ALGameStageCore.instance.curGameStage
                + " gs: " + (null == WCGGSClientListener.instance ? "none" : WCGGSClientListener.instance.isLogin.ToString()) + " bar: " + WCGPUIAddSceneLoading.instance.isEntered + " sdk: " + string.Join("|", DeviceSdk.instance.requests.Select(r => r.Substring(0, Math.Min(40, r.Length))))
                + "\n" + string.Join("\n", Engine.Exceptions.Select(e => e.ToString()).Take(3)) + "\n" + TextScreen.Render();
        }

        // The login stage is entered again and begins its login, as on a start (WCGGame.Login, BeginLogin).
        private static void _loginAgain()
        {
            Singleton<WCGGame>.instance.Login(null);
            Assert.True(_runUntil(() => ALGameStageCore.instance.curGameStage is WCGPStageLogin));
        }

        // The start's login went through the SDK and saved the login server's game token; on the next start
        // (the login server restarted too) that token logs in without asking the SDK, and into the game.
        [Fact]
        public void SavedTokenLogsInOnTheNextStartWithoutTheSdk()
        {
            string uid = WCGLoginTokenSetting.instance.GetLoginUID();
            Assert.Contains("login 1 " + uid, _m_login.log);
            Assert.True(WCGLoginTokenSetting.instance.HasLoginToken());

            _startLoginServer();
            int sdkLogins = DeviceSdk.instance.requests.Count(r => r.Contains("\"mainId\":2,\"subId\":2"));
            _loginAgain();
            Assert.True(_runUntil(_inGame), "the token login");
            Assert.Equal(new[] { "login 2 " + uid, "1_1", "1_2" }, _m_login.log.Take(3));
            Assert.Equal(sdkLogins, DeviceSdk.instance.requests.Count(r => r.Contains("\"mainId\":2,\"subId\":2")));
            Assert.Equal(long.Parse(uid), Singleton<CharacterMgr>.instance.PlayerId);
            Assert.Empty(Engine.Exceptions);
        }

        // The button beside a line of the screen that shows _text (e.g. a list item's label and its button).
        private static string _buttonBeside(string _text, string _button)
        {
            string line = TextScreen.Render().Split('\n').FirstOrDefault(l => l.EndsWith(_text));
            Assert.True(null != line, "on screen: " + _text + "\n" + TextScreen.Render());
            string path = line.Substring(0, line.LastIndexOf('/'));
            return path + "/" + _button;
        }

        // A guest logged in through the SDK (no saved token) and in the game.
        private void _guestInGame()
        {
            WCGLoginTokenSetting.instance.ClearSettinInfo();
            _loginAgain();
            Assert.True(_runUntil(_inGame), "the SDK guest login " + _state());
        }

        // On a PC (no SDK) the accounts used on the device are listed; choosing one logs in with its
        // password (the login server makes the account) and into the game; it becomes the current user.
        [Fact]
        public void AccountChosenFromTheLocalListLogsIn()
        {
            WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye = EWCGDeviceOSType.PC;
            Singleton<WCGAccountMgr>.instance.LoadUsers();
            Singleton<WCGAccountMgr>.instance.RecordUser("knight", "pw-1");
            _loginAgain();
            Assert.True(_runUntil(() => TextScreen.Render().Contains("txtAccount: knight")), TextScreen.Render());
            Assert.True(TextScreen.Click(_buttonBeside("txtAccount: knight", "btnSelect")));
            Assert.True(_runUntil(_inGame), "the account login " + _state());
            Assert.Contains("login 4 knight", _m_login.log);
            Assert.Equal("knight", Singleton<WCGAccountMgr>.instance.User);
            Assert.Equal("knight", WCGLoginTokenSetting.instance.GetLoginUID());
            Assert.Empty(Engine.Exceptions);
        }

        // A known account typed in (the account list's other account: name, then password) with another
        // password is refused: the popup says so and the saved token goes; its button logs in again (on a PC: the
        // account list again).
        [Fact]
        public void WrongPasswordIsRefusedAndTheSavedTokenDropped()
        {
            Directory.CreateDirectory(Path.Combine(_m_dir, "servers"));
            File.WriteAllText(Path.Combine(_m_dir, "servers", "loginServer.txt"), "A\trook\t900009\tpw-right\n");
            _startLoginServer();
            WCGLoginTokenSetting.instance.SaveLoginToken("rook", "old-token");
            WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye = EWCGDeviceOSType.PC;
            _loginAgain();
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_AccountGrid/btnAccountOp")), TextScreen.Render());
            Assert.True(TextScreen.Click("Win_AccountGrid/btnAccountOp"));
            Assert.True(TextScreen.Type("Win_InputBox/inputField", "rook"));
            Assert.True(TextScreen.Click("Win_InputBox/btnConfirm"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_InputBox/txtTip: Password")), TextScreen.Render());
            Assert.True(TextScreen.Type("Win_InputBox/inputField", "pw-wrong"));
            Assert.True(TextScreen.Click("Win_InputBox/btnConfirm"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Wrong username or password")), TextScreen.Render());
            Assert.Contains("login 4 rook refused", _m_login.log);
            Assert.False(WCGLoginTokenSetting.instance.HasLoginToken());
            Assert.Null(WCGLSClientListener.instance);

            Assert.True(TextScreen.Click(_buttonBeside("txtConfirm: Confirm", "btnConfirm")));
            Assert.True(_runUntil(() => !TextScreen.Render().Contains("Wrong username") && TextScreen.Render().Contains("Win_AccountGrid/btnAccountOp")), TextScreen.Render());
        }

        // An account typed in with no name is refused before any request; the message's confirm gives the
        // account list back, and a second try with a name logs in.
        [Fact]
        public void EmptyAccountNameIsRefusedAndTheAccountListComesBack()
        {
            WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye = EWCGDeviceOSType.PC;
            _loginAgain();
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_AccountGrid/btnAccountOp")), TextScreen.Render());
            Assert.True(TextScreen.Click("Win_AccountGrid/btnAccountOp"));
            Assert.True(TextScreen.Click("Win_InputBox/btnConfirm"));
            Assert.True(TextScreen.Type("Win_InputBox/inputField", "pw"));
            Assert.True(TextScreen.Click("Win_InputBox/btnConfirm"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("account not allow empty!")), TextScreen.Render());
            Assert.True(TextScreen.Click("Win_Mes_OneBtn/btnConfirm"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_AccountGrid/btnAccountOp")), TextScreen.Render());
            Assert.DoesNotContain(_m_login.log, _line => _line.StartsWith("login 4"));

            Assert.True(TextScreen.Click("Win_AccountGrid/btnAccountOp"));
            Assert.True(TextScreen.Type("Win_InputBox/inputField", "rook"));
            Assert.True(TextScreen.Click("Win_InputBox/btnConfirm"));
            Assert.True(TextScreen.Type("Win_InputBox/inputField", "pw"));
            Assert.True(TextScreen.Click("Win_InputBox/btnConfirm"));
            Assert.True(_runUntil(_inGame), "the account login " + _state());
        }

        // The local account list keeps one entry a user (a new password replaces the old), drops a deleted
        // user, and lists no account without a password.
        [Fact]
        public void AccountListKeepsOneEntryAUser()
        {
            WCGAccountMgr accounts = Singleton<WCGAccountMgr>.instance;
            accounts.LoadUsers();
            accounts.RecordUser("queen", "a");
            accounts.RecordUser("queen", "b");
            accounts.RecordUser("pawn", string.Empty);
            Assert.Single(accounts.cloneList(), a => a.userName == "queen");
            Assert.Equal("b", accounts.getAccountInfo("queen").password);
            Assert.Null(accounts.getAccountInfo("pawn"));
            accounts.DeleteUser("queen");
            Assert.Null(accounts.getAccountInfo("queen"));
            Assert.DoesNotContain("queen", PlayerPrefs.GetString("RecordAccount"));
        }

        // The SDK test panel as the host builds its scene (--sdk-test): its guest button posts the signed
        // guest login to the PHP server; the reply fills the panel's account and uid; its state button asks the bind
        // state; SDKLogger lines show.
        [Fact]
        public void SdkTestPanelLogsInAsGuestOverTheWebAndAsksTheBindState()
        {
            GameObject go = SdkTestScene.build(typeof(SDKLogin_Test).Assembly);
            SDKLogin_Test panel = go.GetComponent<SDKLogin_Test>();
            Assert.True(TextScreen.Click("SDKTest/BtnClear"));
            Assert.True(TextScreen.Click("SDKTest/BtnGuestLogin"));
            Assert.True(_runUntil(() => !string.IsNullOrEmpty(panel.UserName)), panel.outputContent.text);
            Assert.Contains("/Login/UidReg", StandIns.php.requests);
            Assert.Contains("-----sdk-登录验证成功", panel.outputContent.text);
            Assert.Contains("orgfrom:guest", panel.outputContent.text);
            Assert.Contains("userName:" + panel.UserName, panel.accountInfo.text.Replace(" ", string.Empty));

            Assert.True(TextScreen.Click("SDKTest/BtnBindingState"));
            Assert.True(_runUntil(() => TextScreen.Render().Contains("绑定状态 = 未绑定")), panel.outputContent.text);
            UnityEngine.Object.Destroy(go);
            Engine.Tick(0.1f);
            SDKLogger.Log("after the panel");
            Assert.DoesNotContain("after the panel", panel.outputContent.text);
        }

        // A guest login whose sign the PHP server does not accept fails to the callback (the panel logs it); so does
        // an auto login that the device refuses.
        [Fact]
        public void GuestLoginWithABadSignFails()
        {
            string key = StandIns.php.signKey;
            StandIns.php.signKey = key + "-other";
            try
            {
                GameObject go = new GameObject("SDKTest");
                SDKLogin_Test panel = (SDKLogin_Test)Engine.AddSceneComponent(go, typeof(SDKLogin_Test));
                panel.UserName = "stale";
                panel.BtnGuestLogin();
                Assert.True(_runUntil(() => panel.outputContent.text.Contains("-----sdk-登录验证失败")), panel.outputContent.text);
                Assert.Contains("sign error", panel.outputContent.text);
                Assert.Equal(string.Empty, panel.accountInfo.text);

                // An auto login that the device refuses (no Google account on it) answers no login result: the
                // panel's user name is cleared all the same.
                DeviceSdk.instance.googleAccount = string.Empty;
                panel.UserName = "stale";
                panel.BtnGoogleAutoLogin();
                Assert.True(_runUntil(() => string.IsNullOrEmpty(panel.UserName)), panel.outputContent.text);
                UnityEngine.Object.Destroy(go);
            }
            finally
            {
                StandIns.php.signKey = key;
            }
        }

        // While the PHP server can't be reached the guest login tries five times, then its fixed fallback
        // address (reaching the PHP stand-in here), which logs in once the server is back.
        [Fact]
        public void GuestLoginFallsBackToItsFixedAddress()
        {
            GameObject go = SdkTestScene.build(typeof(SDKLogin_Test).Assembly);
            SDKLogin_Test panel = go.GetComponent<SDKLogin_Test>();
            int fallbacks = 0;
            Application.LogCallback count = (_text, _stack, _type) => { if (_text.Contains("203.0.113.10/Login/UidReg")) fallbacks++; };
            Application.logMessageReceived += count;
            StandIns.php.Stop();
            try
            {
                Assert.True(TextScreen.Click("SDKTest/BtnGuestLogin"));
                Assert.True(_runUntil(() => fallbacks > 0), panel.outputContent.text);
                StandIns.php.Start();
                Assert.True(_runUntil(() => !string.IsNullOrEmpty(panel.UserName)), panel.outputContent.text);
                Assert.Contains("/Login/UidReg", StandIns.php.requests);
            }
            finally
            {
                Application.logMessageReceived -= count;
                StandIns.php.Start();
                UnityEngine.Object.Destroy(go);
            }
        }

        // On the settings window's account page: the account change window, its _button pressed (and the popup that
        // asks, confirmed); the login stage is entered again.
        private static void _changeAccount(string _button, bool _confirm)
        {
            Assert.True(TextScreen.Click(_buttonBeside("playerId: " + Singleton<CharacterMgr>.instance.PlayerId, "accountChangeBtn")));
            Assert.True(_runUntil(() => TextScreen.Render().Contains(_button)), TextScreen.Render());
            Assert.True(TextScreen.Click(TextScreen.Render().Split('\n').First(l => l.Contains(_button)).Replace(" [button]", string.Empty)));
            if (_confirm)
            {
                Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_GeneralConfirm")), TextScreen.Render());
                Assert.True(TextScreen.Click(TextScreen.Render().Split('\n').First(l => l.Contains("Win_GeneralConfirm") && l.EndsWith("[button]")).Replace(" [button]", string.Empty)));
            }
            Assert.True(_runUntil(() => ALGameStageCore.instance.curGameStage is WCGPStageLogin), "back to the login stage");
        }

        // A player past the forced tutorial (the game server keeps his guide info) who logs in again
        // with the device account from the settings enters the main stage from the login stage, the loading bar to
        // its end; the windows of the stage left are gone.
        [Fact]
        public void ReturningPlayerLogsInAgainToTheMainStage()
        {
            long player = Singleton<CharacterMgr>.instance.PlayerId;
            GameServer.instance.player(player).guideInfo = "10,30;00;00;00";
            SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.showWnd(null);
            Assert.True(_runUntil(() => TextScreen.Render().Contains("accountChangeBtn")), TextScreen.Render());
            _changeAccount("deviceIdLoginBtn", false);
            Assert.True(_runUntil(() => WCGGStageMain.instance.isInited && GUIWndMain.instance.isShow, 20f), "the main stage " + _state());
            Assert.Equal(player, Singleton<CharacterMgr>.instance.PlayerId);
            Assert.True(_runUntil(() => !TextScreen.Render().Contains("Win_LoadingBk")), "the loading bar goes");
            string screen = TextScreen.Render();
            Assert.DoesNotContain("Win_AppChange", screen);
            Assert.DoesNotContain("Win_SetUp", screen);
            Assert.Empty(Engine.Exceptions);
        }

        // A switch to a new Google account from the settings, while the guest's tutorial runs: the windows of the
        // stage left close, and the new player's tutorial shows.
        [Fact]
        public void SwitchToANewAccountClosesTheWindowsAndShowsItsTutorial()
        {
            long guest = Singleton<CharacterMgr>.instance.PlayerId;
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Tutorial/stepList/nextStepBtn")), "the guest's tutorial " + _state());
            SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.showWnd(null);
            Assert.True(_runUntil(() => TextScreen.Render().Contains("accountChangeBtn")), TextScreen.Render());
            _changeAccount("googleIdLoginBtn", true);
            Assert.True(_runUntil(_inGame), "the Google login " + _state());
            Assert.NotEqual(guest, Singleton<CharacterMgr>.instance.PlayerId);
            Assert.True(_runUntil(() => TextScreen.Render().Contains("Win_Tutorial/stepList/nextStepBtn")), "the new player's tutorial " + _state());
            Assert.DoesNotContain("Win_AppChange", TextScreen.Render());
            Assert.DoesNotContain("Win_SetUp", TextScreen.Render());
        }

        // In the game, the settings window's account page shows a guest unbound; its bind button binds the
        // guest to Google (the game server hears the first bind); switching account to Google (confirmed) logs in
        // again to the same player, now shown bound to the Google account.
        [Fact]
        public void GuestIsBoundToGoogleAndTheSwitchToGoogleKeepsThePlayer()
        {
            long player = Singleton<CharacterMgr>.instance.PlayerId;
            string unbound = SLGLanguageSqlite.instance.getLanguage("$Unbound");
            SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.showWnd(null);
            Assert.True(_runUntil(() => TextScreen.Render().Contains("bindingInfoTxt: " + unbound)), TextScreen.Render());

            Assert.True(TextScreen.Click(_buttonBeside("bindingInfoTxt: " + unbound, "bindingBtn")));
            Assert.True(_runUntil(() => GameServer.instance.requests.Contains("1_14") && Singleton<CharacterMgr>.instance.FirstBlind), TextScreen.Render());
            Assert.Contains(SLGLanguageSqlite.instance.getLanguage("#bindsuc"), TextScreen.Render());

            _changeAccount("googleIdLoginBtn", true);
            Assert.True(_runUntil(_inGame), "the Google login");
            Assert.Equal(player, Singleton<CharacterMgr>.instance.PlayerId);
            Assert.Equal(EWCGAppLoginPlatformType.GOOGLE, WCGSDKLocalSave.instance.LoginType);
            Assert.True(_runUntil(() => Singleton<SettingMgr>.instance.googleAccount == DeviceSdk.instance.googleAccount));
            SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.showWnd(null);
            Assert.True(_runUntil(() => TextScreen.Render().Contains("bindingInfoTxt: " + DeviceSdk.instance.googleAccount)), TextScreen.Render());
            SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.hideWnd();
            Assert.Empty(Engine.Exceptions);
        }

        // A Facebook account that belongs to another player is not bound (the tip says so) until the bind
        // is forced; the bind state query then lists it for this player.
        [Fact]
        public void BindToAnotherPlayersAccountIsRefusedUntilForced()
        {
            GameObject go = new GameObject("SDKTest");
            SDKLogin_Test panel = (SDKLogin_Test)Engine.AddSceneComponent(go, typeof(SDKLogin_Test));
            panel.BtnFacebookLogin();
            Assert.True(_runUntil(() => !string.IsNullOrEmpty(panel.UserName)), panel.outputContent.text);
            UnityEngine.Object.Destroy(go);
            _guestInGame();
            Assert.NotEqual(panel.UserName, Singleton<CharacterMgr>.instance.PlayerId.ToString());

            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqBindGuest(EWCGAppLoginPlatformType.FACEBOOK);
            string refused = SLGLanguageSqlite.instance.getLanguage("BindingsfailureTips2", EWCGAppLoginPlatformType.FACEBOOK.ToString());
            Assert.True(_runUntil(() => TextScreen.Render().Contains(refused)), TextScreen.Render());
            Assert.Equal(string.Empty, DeviceSdk.instance.getBindUid((int)Singleton<CharacterMgr>.instance.PlayerId));

            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqForcedBindGuest(EWCGAppLoginPlatformType.FACEBOOK);
            Assert.True(_runUntil(() => TextScreen.Render().Contains(SLGLanguageSqlite.instance.getLanguage("#forcebindsuc"))), TextScreen.Render());
            WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqGuestBindState();
            Assert.True(_runUntil(() => Singleton<SettingMgr>.instance.fbAccount == DeviceSdk.instance.facebookAccount));
        }
    }
}
