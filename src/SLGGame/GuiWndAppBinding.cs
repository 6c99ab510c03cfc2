/*
 * A window on the ADDITION layer with two panels, chosen by isBinding: one shows the player id
 * with a bind button, the other a login button. Both requests use the FACEBOOK platform type.
 * OpenWnd sets the flag before showWnd so that _onShowWnd can pick the panel and icon. While
 * shown, the window listens for UPDATE_PLAYER_BIND and closes itself in binding mode once
 * SettingMgr holds an fbAccount. _onReset releases the icon textures and _onDiscard destroys the
 * sprite wrappers.
 */
using UnityEngine;
using GarvaFen;
namespace SLGGame
{
    public partial class GuiWndAppBinding : SLGBasicUIWnd<GuiWndAppBinding,GuiMonoAppBinding>
    {
		public GuiWndAppBinding():base(GarvaFen.EALUIWndLayer.ADDITION)
		{

		}

        protected override string _monoAssetPath
        {
            get
            {
                return  GuiMonoAppBinding.assetPath;
            }
        }
        protected override string _monoObjName
        {
            get
            {
                return  GuiMonoAppBinding.objName;
            }
        }
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            // Without the mono nothing is wired and the sprite wrappers stay null, which is why
            // reset and discard check them.
            if (null == wnd)
            {
                return;
            }

            // Both close buttons share one handler, so either panel can close the window.
            ALUGUICommon.combineBtnClick(wnd.closeBtn1, onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.bindingBtn, onClickBindingBtn);

            ALUGUICommon.combineBtnClick(wnd.closeBtn2, onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.loginBtn, onClickloginBtn);

            appIcon1 = new WCGPGuiWndSprite(wnd.appIcomImg1);
            appIcon2 = new WCGPGuiWndSprite(wnd.appIcomImg2);
        }
        protected override void _onShowWnd()
        {
            // Exactly one of the two panels is active, following isBinding.
            ALUGUICommon.setGameObjEnable(wnd.bingdingGo, isBinding);
            ALUGUICommon.setGameObjEnable(wnd.loginGo, !isBinding);

            // Both panels use the icon of the login-platform entry with key 3, looked up again on
            // every show.
            LANRARIAAppLoginPlatformRefObj appLoginPlatformItem = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef(3L);
            if (isBinding)
            {
                ALUGUICommon.setLabelTxt(wnd.playerIdTxt, Singleton<CharacterMgr>.instance.PlayerId);

                appIcon1.setTexture(appLoginPlatformItem.icon);
            }
            else
            {
                appIcon2.setTexture(appLoginPlatformItem.icon);
            }

            // The subscription lasts only from show to hide.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);

        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
        }

        protected override void _onReset()
        {
            if (appIcon1 != null)
            {
                appIcon1.discardTexture();
            }
            if (appIcon2 != null)
            {
                appIcon2.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (appIcon1 != null)
            {
                appIcon1.discard();
                appIcon1 = null;
            }
            if (appIcon2 != null)
            {
                appIcon2.discard();
                appIcon2 = null;
            }
        }

        private void UpdateBind(object _obj)
        {
            // In login mode the update is ignored; in binding mode the window closes only once an
            // fbAccount is set, so a failed bind leaves it open.
            if (isBinding)
            {
                if (!string.IsNullOrEmpty(Singleton<SettingMgr>.instance.fbAccount))
                {
                    hideWnd();
                }
            }
        }

        private void onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }
        private void onClickBindingBtn(GameObject _go)
        {
            // An fbAccount that is already set blocks a new bind: a tip is shown with the account
            // as its argument and no request is sent.
            if (!string.IsNullOrEmpty(Singleton<SettingMgr>.instance.fbAccount))
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("BindingsfailureTips1", Singleton<SettingMgr>.instance.fbAccount));
            else
                LANRARIASingleton<WCGSDKMainId002ProtocolMgr>.instance.reqBindGuest(EWCGAppLoginPlatformType.FACEBOOK);
        }

        private void onClickloginBtn(GameObject _go)
        {
            // Builds a login request from the FACEBOOK platform info and sends it through
            // connectUnityToSDK, with a new RetLogin_MainScene object passed as the callback.
            WCGSDK2GC_002_002_RetLogin_MainScene sdkLoginCB = new WCGSDK2GC_002_002_RetLogin_MainScene();
            WCGSDKLoginPlatformInfo sdkLoginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.FACEBOOK);
            LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 2, sdkLoginCB, WCGGC2SDK_002_002_ReqLogin.makeData(sdkLoginPlatformInfo));
        }

        /// <summary>
        /// isBinding is set before showWnd because _onShowWnd reads it; calling showWnd alone
        /// reuses the previous value.
        /// </summary>
        public void OpenWnd(bool _isBinding)
        {
            isBinding = _isBinding;
            showWnd();
        }
    }
}
