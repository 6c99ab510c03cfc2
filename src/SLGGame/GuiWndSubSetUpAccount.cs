/*
 * Fills the account panel of the settings window: player id, linked-account label, which of the
 * bind, reward, logout and common buttons are visible, and two platform icons. SetAccountInfo does
 * all of this and runs on each show and on every UPDATE_PLAYER_BIND message while shown. The
 * buttons start a Google bind of the guest account, open the account change window with true or
 * false, or log in again as a guest.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GC2GS;

namespace SLGGame
{
	/// <summary>
	/// <see cref="GUIWndSubSetUpAccount"/>
	/// </summary>
	public partial class GUIWndSubSetUpAccount : _ATALBasicUISubWnd<GUIMonoSubSetUpAccount>
	{
		public GUIWndSubSetUpAccount(GUIMonoSubSetUpAccount _wnd) : base(_wnd) { }

		/// <summary>
		/// Each sprite wrapper exists only when its image is present, and reset and discard check
		/// for null before using it.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if (null != wnd.appIconImg)
			{
				appIcon = new WCGPGuiWndSprite(wnd.appIconImg);
			}

			if (null != wnd.imgBindIcon)
			{
				bindIcon = new WCGPGuiWndSprite(wnd.imgBindIcon);
			}

			ALUGUICommon.combineBtnClick(wnd.bindingBtn, OnClickBindingBtn);
			ALUGUICommon.combineBtnClick(wnd.accountChangeBtn, OnClickAccountChangeBtn);
			ALUGUICommon.combineBtnClick(wnd.faceBookLoginBtn, OnClickFaceBookLoginBtn);
			ALUGUICommon.combineBtnClick(wnd.logoutBtn, OnClickLogoutBtn);
		}

		protected override void _onShowWnd()
		{
			SetAccountInfo();
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
		}

		protected override void _onReset()
		{
			if (appIcon != null)
			{
				appIcon.discardTexture();
			}

			if (bindIcon != null)
			{
				bindIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if ( appIcon != null )
			{
				appIcon.discard();
				appIcon = null;
			}

			if ( bindIcon != null )
			{
				bindIcon.discard();
				bindIcon = null;
			}
		}

		private void UpdateBind(object _obj)
		{
			SetAccountInfo();
		}

		private void OnClickBindingBtn(GameObject go)
		{
			LANRARIASingleton<WCGSDKMainId002ProtocolMgr>.instance.reqBindGuest(EWCGAppLoginPlatformType.GOOGLE);
		}

		private void OnClickAccountChangeBtn(GameObject go)
		{
			SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>.instance.OpenWnd(true);
		}

		private void OnClickFaceBookLoginBtn(GameObject go)
		{
			SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>.instance.OpenWnd(false);
		}

		private void OnClickLogoutBtn(GameObject go)
		{
			LANRARIASingleton<WCGSDKDataMgr>.instance.ReLogin(EWCGAppLoginPlatformType.GUEST);
		}

		private void SetAccountInfo()
		{
			ALUGUICommon.setLabelTxt(wnd.playerId, Singleton<CharacterMgr>.instance.PlayerId);
			bool isBind = false;
			// The account counts as guest-like when the SDK save says its origin is guest, or when
			// the login type is NONE or GUEST. A FACEBOOK or GOOGLE login can reach the first
			// branch only through that origin check.
			var isGuestToken = Ixdalor2SDKUserRegistLocalSave.instance.Orgfrom == "guest";
			string showPlatform = string.Empty;
			var loginPlatformType = WCGSDKLocalSave.instance.LoginType;
			if ((loginPlatformType == EWCGAppLoginPlatformType.NONE) || (loginPlatformType == EWCGAppLoginPlatformType.GUEST) || isGuestToken)
			{
				if (loginPlatformType == EWCGAppLoginPlatformType.FACEBOOK)
				{
					showPlatform = Singleton<SettingMgr>.instance.fbAccount;
				}
				else if (loginPlatformType == EWCGAppLoginPlatformType.GOOGLE)
				{
					showPlatform = Singleton<SettingMgr>.instance.googleAccount;
				}
				else if (loginPlatformType == EWCGAppLoginPlatformType.GUEST)
				{
					showPlatform = SLGLanguageSqlite.instance.getLanguage("$Deviceaccountlogin");
				}
				// In the guest-like branch, binding comes from SettingMgr or is assumed for a
				// FACEBOOK login. A NONE login leaves the label text empty.
				isBind = (Singleton<SettingMgr>.instance.GetIsBind() || loginPlatformType == EWCGAppLoginPlatformType.FACEBOOK);
			}
			else
			{
				// A non-guest login is always treated as bound and shows the saved email. For
				// Google, the first-bind message is sent each time this runs while FirstBlind is
				// still false.
				if (loginPlatformType == EWCGAppLoginPlatformType.GOOGLE && !Singleton<CharacterMgr>.instance.FirstBlind)
				{
					WCGGSClientListener.instance.sendMesByLog(GCWriter_001_014_SetFirstBindSuc.make_001_014_SetFirstBindSuc());
				}
				showPlatform = Ixdalor2SDKUserRegistLocalSave.instance.Email;
				isBind = true;
			}
			Debug.Log("-----------------Orgfrom : "+Ixdalor2SDKUserRegistLocalSave.instance.Orgfrom + ", Email : " + showPlatform + ", PlatType : " + loginPlatformType);

            if (isBind)
			{
				// 绑定账号状态
				ALUGUICommon.setGameObjEnable(wnd.bindingBtn, false);
				ALUGUICommon.setGameObjEnable(wnd.rewardGo, false);
				ALUGUICommon.setLabelTxt(wnd.bindingInfoTxt, showPlatform);
				// For a FACEBOOK login the logout button replaces the bound marker and the common
				// buttons, and every other platform gets the reverse.
				ALUGUICommon.setGameObjEnable(wnd.bindedGo, (loginPlatformType != EWCGAppLoginPlatformType.FACEBOOK) ? true : false);
				ALUGUICommon.setGameObjEnable(wnd.logoutBtn, loginPlatformType == EWCGAppLoginPlatformType.FACEBOOK);
				ALUGUICommon.setGameObjEnable(wnd.goCommonBtn, (loginPlatformType != EWCGAppLoginPlatformType.FACEBOOK) ? true : false);
			}
			else
			{
				// 未绑定账号状态
				ALUGUICommon.setGameObjEnable(wnd.bindingBtn, true);
				// The bind reward marker shows only while FirstBlind is false, with the amount
				// taken from GeneralTable.
				ALUGUICommon.setGameObjEnable(wnd.rewardGo, !Singleton<CharacterMgr>.instance.FirstBlind);
				ALUGUICommon.setLabelTxt(wnd.bindingInfoTxt, SLGLanguageSqlite.instance.getLanguage("$Unbound"));
				ALUGUICommon.setGameObjEnable(wnd.bindedGo, false);
				ALUGUICommon.setGameObjEnable(wnd.logoutBtn, false);
				ALUGUICommon.setGameObjEnable(wnd.goCommonBtn, true);
				ALUGUICommon.setLabelTxt(wnd.txtBindReward, SLGGame.RefData.GeneralTable.Instance.BindGoogleAccountAward.ToString()); 
			}

			// 刷新头像
			if (loginPlatformType == EWCGAppLoginPlatformType.GUEST || loginPlatformType == EWCGAppLoginPlatformType.NONE)
            {
				// GUEST and NONE are mapped to GOOGLE here only for the icon lookup, after the
				// branches above used the real type. A guest player therefore sees the Google
				// entry's icon.
				loginPlatformType = EWCGAppLoginPlatformType.GOOGLE;
            }
			LANRARIAAppLoginPlatformRefObj appLoginPlatformRefObj = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)loginPlatformType);
			if (appLoginPlatformRefObj != null)
			{
				appIcon.setTexture(appLoginPlatformRefObj.icon);
			}
            if (bindIcon != null)
            {
				// The bind icon always uses the fixed entry with key 4, whatever the login type.
				appLoginPlatformRefObj = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef(4);
				bindIcon.setTexture(appLoginPlatformRefObj.icon);
			}
		}
	}
}
