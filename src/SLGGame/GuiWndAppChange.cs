/*
 * An account-switch window on the ADDITION layer with two panels, chosen by isUserChange, which
 * OpenWnd sets before showWnd. The user-change panel shows the icon of login-platform entry 4, and
 * the other panel shows the icon of entry 3 in two places. The buttons offer a GUEST relogin, a
 * GOOGLE login behind a confirmation, and FACEBOOK binding or login. The last two are handed to
 * GuiWndAppBinding.OpenWnd with true or false. Three sprite wrappers are created at init, lose
 * their textures on reset and are destroyed on discard.
 */
using UnityEngine;
using System;
using GarvaFen;
namespace SLGGame
{
    public partial class GuiWndAppChange : SLGBasicUIWnd<GuiWndAppChange,GuiMonoAppChange>
    {
		public GuiWndAppChange():base(GarvaFen.EALUIWndLayer.ADDITION)
		{

		}

        protected override string _monoAssetPath
        {
            get
            {
                return  GuiMonoAppChange.assetPath;
            }
        }
        protected override string _monoObjName
        {
            get
            {
                return  GuiMonoAppChange.objName;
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

            ALUGUICommon.combineBtnClick(wnd.closeBtn1, onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.closeBtn2, onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.deviceIdLoginBtn, onClickdeviceIdLoginBtn);
            ALUGUICommon.combineBtnClick(wnd.googleIdLoginBtn, onClickgoogleIdLoginBtn);
            ALUGUICommon.combineBtnClick(wnd.facebookBindingBtn, onClickfacebookBindingBtn);
            ALUGUICommon.combineBtnClick(wnd.facebookLoginBtn, onClickfacebookLoginBtn);

            googleIcon = new WCGPGuiWndSprite(wnd.googleIconImg);
            appIcon1 = new WCGPGuiWndSprite(wnd.appIcomImg1);
            appIcon2 = new WCGPGuiWndSprite(wnd.appIcomImg2);
        }
        protected override void _onShowWnd()
        {
            // Exactly one of the two panels is active, following isUserChange.
            ALUGUICommon.setGameObjEnable(wnd.userChangeGo, isUserChange);
            ALUGUICommon.setGameObjEnable(wnd.deviceChangeGo, !isUserChange);
            if (isUserChange)
            {
                // Only the visible panel's icons are loaded; the hidden panel's sprites keep any
                // texture they had until _onReset.
                LANRARIAAppLoginPlatformRefObj appLoginPlatformItem = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef(4L);
                googleIcon.setTexture(appLoginPlatformItem.icon);
            }
            else
            {
                LANRARIAAppLoginPlatformRefObj appLoginPlatformItem = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef(3L);
                appIcon1.setTexture(appLoginPlatformItem.icon);
                appIcon2.setTexture(appLoginPlatformItem.icon);
            }
        }

        /// <summary>
        /// No messages are registered on show, so hiding needs no cleanup.
        /// </summary>
        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (googleIcon != null)
            {
                googleIcon.discardTexture();
            }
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
            if (googleIcon != null)
            {
                googleIcon.discard();
                googleIcon = null;
            }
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

        private void onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }
        private void onClickdeviceIdLoginBtn(GameObject _go)
        {
            // The guest relogin starts at once, with no confirmation step.
            LANRARIASingleton<WCGSDKDataMgr>.instance.ReLogin(EWCGAppLoginPlatformType.GUEST);
        }
        private void onClickgoogleIdLoginBtn(GameObject _go)
        {
            // The tip joins the $Switchaccount text, a blank line and the $UnboundTips1 text.
            string tips = StringUtil.StringBuild(new System.Object[]
            {
                SLGLanguageSqlite.instance.GetLanguage("$Switchaccount"),
                "\n\n",
                SLGLanguageSqlite.instance.GetLanguage("$UnboundTips1")
            });
            // The GOOGLE login request is built and sent only inside the confirm callback; null
            // and true are passed to OpenShowInfoWnd as given.
            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(tips, () =>
            {
                // Same request shape as the FACEBOOK login in GuiWndAppBinding, but with GOOGLE
                // platform info.
                WCGSDK2GC_002_002_RetLogin_MainScene sdkLoginCB = new WCGSDK2GC_002_002_RetLogin_MainScene();
                WCGSDKLoginPlatformInfo sdkLoginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.GOOGLE);
                LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 2, sdkLoginCB, WCGGC2SDK_002_002_ReqLogin.makeData(sdkLoginPlatformInfo));
            }, null, true);
        }
        private void onClickfacebookBindingBtn(GameObject _go)
        {
            // Opens the binding window on its bind panel; the login handler below passes false to
            // open its login panel.
            GuiWndAppBinding.instance.OpenWnd(true);
        }
        private void onClickfacebookLoginBtn(GameObject _go)
        {
            GuiWndAppBinding.instance.OpenWnd(false);
        }

        /// <summary>
        /// isUserChange is set before showWnd because _onShowWnd reads it; calling showWnd alone
        /// reuses the earlier value.
        /// </summary>
        public void OpenWnd(bool _isUserChange)
        {
            isUserChange = _isUserChange;
            showWnd();
        }
    }
}
