/*
 * Provides a test screen for SDK login and binding. Each Btn method is a UI entry point that logs
 * an intent and then either sends a numbered request through WCGSDKAccessMgr.connectUnityToSDK
 * (module 2, with command 1 for auto login, 2 for login, 11 for guest binding and 13 for
 * third-party binding) or goes through the guest and bind-check helpers. The platform info for
 * these requests comes from WCGSDKDataMgr by platform type. The component registers itself with
 * SDKLogger for its whole lifetime, and AddLog accumulates lines in a StringBuilder that it
 * mirrors into outputContent.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGGame;

namespace SDKTest
{
	public partial class SDKLogin_Test : MonoBehaviour, ISDKLoggerHandler, ILoginCallback
	{
		#region 验证接口，账号登录
		
		/// <summary>
		/// Reads and writes the uid held in _m_uid. Binding checks and third-party binding require
		/// this uid.
		/// </summary>
		public string UserName
		{
			get { return _m_uid; }
			set { _m_uid = value; }
		}
		
		#endregion
		
		#region Unity生命周期
		
		private void Awake()
		{
			// Registration is paired with UnRegistHandler in OnDestroy, so the logger never keeps
			// a destroyed component.
			SDKLogger.RegistHandler(this);
		}
		
		private void OnDestroy()
		{
			SDKLogger.UnRegistHandler(this);
		}
		
		#endregion
		#region 账号信息展示
		
		public void SetAccountInfo(string _accountInfo)
		{
			if (accountInfo == null)
			{
				return;
			}
			
			accountInfo.text = _accountInfo;
		}

		#endregion
		
		#region 日志展示
		
		public void BtnClear()
		{
			if (outputContent == null)
			{
				return;
			}
			
			// Emptying the builder as well as the text means the next AddLog starts fresh rather
			// than redrawing old lines.
			mStringBuilder.Length = 0;
			outputContent.text = string.Empty;
		}
		
		public void AddLog(string _log)
		{
			if (outputContent == null)
			{
				return;
			}
			
			if (mStringBuilder == null)
			{
				return;
			}
			
			// The whole accumulated log is written back each time, so the text grows until
			// BtnClear is pressed.
			mStringBuilder.AppendLine(_log);
			outputContent.text = mStringBuilder.ToString();
		}

		#endregion
		#region Google登录
		
		public void BtnGoogleAutoLogin()
		{
			SDKLogger.Log("开始自动登录Google账号");
			SDK2GC_002_001_RetAutoLogin callback = new SDK2GC_002_001_RetAutoLogin(this);
			WCGSDKLoginPlatformInfo loginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.GOOGLE);
			// Module 2, command 1 is the auto-login request. The callback object receives the
			// SDK's reply.
			LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 1, callback, WCGGC2SDK_002_001_ReqAutoLogin.makeData(loginPlatformInfo));
		}
		
		public void BtnGoogleLogin()
		{
			SDKLogger.Log("开始登录Google账号");
			SDK2GC_002_002_RetLogin callback = new SDK2GC_002_002_RetLogin(this);
			WCGSDKLoginPlatformInfo loginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.GOOGLE);
			// Uses the same command 2 as Facebook and guest login. Only the platform info passed
			// to makeData differs.
			LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 2, callback, WCGGC2SDK_002_002_ReqLogin.makeData(loginPlatformInfo));
		}
		
		#endregion
		#region 检查账号绑定状态
		
		public void BtnBindingState()
		{
			SDKLogger.LogFormat("开始查询账号绑定状态, uid:{0}", UserName);
			SDK2GC_002_010_RetIsGuestBind isGuestCallback = new SDK2GC_002_010_RetIsGuestBind();
			ReqIsBindTest isBindTest = new ReqIsBindTest();
			isBindTest.ReqIsGuestBind(isGuestCallback, UserName);
		}

		#endregion
		#region 游客登录
		
		public void BtnGuestLogin()
		{
			SDKLogger.Log("开始登录游客账号");
			SDK2GC_002_002_RetLogin callback = new SDK2GC_002_002_RetLogin(this);
			// Guest login skips the SDK platform lookup and hands the shared login callback to
			// GuestLogin.
			SLGGame.Singleton<GuestLogin>.instance.Login(callback);
		}

		#endregion
		#region Google账号绑定
		
		public void BtnGoogleBinding()
		{
			SDKLogger.Log("开始绑定Google Play账号");
			WCGSDKLoginPlatformInfo loginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.GOOGLE);
			// Binding stops here with a log entry when the platform has no registered info.
			if (loginPlatformInfo == null)
			{
				SDKLogger.LogFormat("没有找到 {0} 登录平台信息", EWCGAppLoginPlatformType.GOOGLE);
				return;
			}
			BindAccount(loginPlatformInfo);
		}

		#endregion
		#region Facebook登录
		
		public void BtnFacebookLogin()
		{
			SDKLogger.Log("开始Facebook登录");
			SDK2GC_002_002_RetLogin callback = new SDK2GC_002_002_RetLogin(this);
			WCGSDKLoginPlatformInfo loginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.FACEBOOK);
			LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 2, callback, WCGGC2SDK_002_002_ReqLogin.makeData(loginPlatformInfo));
		}
		
		#endregion
		#region Facebook账号绑定
		
		public void BtnFacebookAccountBinding()
		{
			SDKLogger.Log("开始绑定Facebook账号");
			WCGSDKLoginPlatformInfo loginPlatformInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(EWCGAppLoginPlatformType.FACEBOOK);
			if (loginPlatformInfo == null)
			{
				SDKLogger.LogFormat("没有找到 {0} 登录平台信息", EWCGAppLoginPlatformType.FACEBOOK);
				return;
			}
			BindAccount(loginPlatformInfo);
		}

		#endregion
		#region 解绑账号
		
		public void BtnDisbinding()
		{
		}

		#endregion
		#region 私有方法
		
		/// <summary>
		/// Picks the binding request from the locally saved registration origin. A guest account
		/// binds itself with command 11 and needs no uid. Any other origin binds by uid with
		/// command 13, so it fails early when UserName is null or empty.
		/// </summary>
		private void BindAccount(WCGSDKLoginPlatformInfo _loginPlatformInfo)
		{
			string orgfrom = Ixdalor2SDKUserRegistLocalSave.instance.Orgfrom;
			if (orgfrom == "guest")
			{
				LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 11, new SDK2GC_002_011_RetBindGuest(), WCGGC2SDK_002_011_ReqBindGuest.makeData(_loginPlatformInfo));
			}
			else
			{
				if (string.IsNullOrEmpty(UserName))
				{
					SDKLogger.LogError("uid不存在");
					return;
				}
				LANRARIASingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(2, 13, new SDK2GC_002_013_RetThirdBind(), WCGGC2SDK_002_013_ReqThirdBind.makeData(_loginPlatformInfo, UserName));
			}
		}

		#endregion
	}
}
