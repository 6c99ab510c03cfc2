/*
 * Keeps the login platform type and an account uid in local storage under "ixdalor2sdklocalsave"
 * through the _AALBasicSettingInfo base. saveLoginType copies both values from
 * PHPLoginCallBackData, or resets them on null. It then saves and notifies LoginTypeDelegate.
 * _makeSettingStr writes the enum name, the separator and the uid, and _initSettingStr reads them
 * back in that order.
 */
using System;
using System.Text;
using UnityEngine;
using System.Text.RegularExpressions;
using GarvaFen;


	/// <summary>
	/// 设置本地保存
	/// </summary>
	public class WCGSDKLocalSave : _AALBasicSettingInfo {


        private static WCGSDKLocalSave _m_gInstance = new WCGSDKLocalSave();

        const string SDKLocalSaveSplit = "&sdklocalsave&";


        /// CA项目设定是本地保存  自定义类型
        EWCGAppLoginPlatformType _m_eLoginPlatformType;

        // 登录账號登陸的 玩家ＩＤ
        int _m_MechanistAccountUid;
        /// <summary>
        /// Called after each saveLoginType with the new type; clear() does not call it.
        /// </summary>
        public System.Action<EWCGAppLoginPlatformType> LoginTypeDelegate;

        public WCGSDKLocalSave() : base("ixdalor2sdklocalsave")
        {
        
        }

        public static WCGSDKLocalSave instance
        {
            get
            {
                if (_m_gInstance == null)
                {
                    _m_gInstance = new WCGSDKLocalSave();

                }
                return _m_gInstance;
            }
        }


        public EWCGAppLoginPlatformType LoginType
        {
            get
            {
                return _m_eLoginPlatformType;
            }
        }

        public int MechanistAccountUid
        {
            get
            {
                return _m_MechanistAccountUid;
            }
        }

        protected override void _initSettingStr(string _infoStr)
        {
            if (_infoStr == null || _infoStr.Length < 1)
            {
                return;
            }

            // For example, "NONE&sdklocalsave&1024" splits into type NONE and uid 1024.
            string[] parse = Regex.Split(_infoStr, SDKLocalSaveSplit);

            //初始化数据
            if (parse.Length > 0)
            {
                // The enum name is parsed ignoring case. An unknown name throws ArgumentException,
                // which is not caught here.
                _m_eLoginPlatformType = (EWCGAppLoginPlatformType)Enum.Parse(typeof(EWCGAppLoginPlatformType), parse[0], true);
            }


            if (parse.Length > 1)
            {
                // A non-numeric uid makes TryParse set the uid to 0.
                int.TryParse(parse[1], out _m_MechanistAccountUid);
            }
        }

        /// <summary>
        /// Cloud-----sdk 登录注册类型 login_platform
        /// </summary>
        /// <returns>The setting string.</returns>
        protected override string _makeSettingStr()
        {
            StringBuilder _sb = new StringBuilder();
            _sb.Append(this._m_eLoginPlatformType.ToString());
            _sb.Append(SDKLocalSaveSplit);
            _sb.Append(this._m_MechanistAccountUid.ToString());


            Debug.Log("Cloud-----sdk-LocalSave makeSettingStr =" + _sb.ToString());
            return _sb.ToString();
        }



        public void clear()
        {
            // Resets only the platform type; the uid keeps its value and is saved with it.
            this._m_eLoginPlatformType = EWCGAppLoginPlatformType.NONE;
            this.saveSetting();
        }

        /// <summary>
        /// Saves the login type.
        /// </summary>
        /// <param name="_loginData">Login data.</param>
        public void saveLoginType(PHPLoginCallBackData _loginData)
		{

            if (_loginData == null)
            {
                this._m_eLoginPlatformType = EWCGAppLoginPlatformType.NONE;
                this._m_MechanistAccountUid = 0;
            }
            else
            {
                this._m_eLoginPlatformType = _loginData.loginType;
                this._m_MechanistAccountUid = _loginData.id;
            }
            this.saveSetting();
			// The listener runs after saving, so it sees the value that is already stored.
			if(this.LoginTypeDelegate != null)
			{
				this.LoginTypeDelegate(this._m_eLoginPlatformType);
			}
		}

	}
