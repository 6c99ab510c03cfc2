using UnityEngine;
using System.Text;
using System.Text.RegularExpressions;
using GarvaFen;
namespace SLGGame {
	/// <summary>
	/// SDK 登陆token 本地保存设定信息
	/// </summary>
	public class WCGLoginTokenSetting : _AALBasicSettingInfo {

		public WCGLoginTokenSetting (string _m_sPath) :base(_m_sPath)
		{
		}
        /// <summary>
        /// 沙盒路径
        /// </summary>
        private static string _m_sPath = "loginTokenSetting";
        
        public static WCGLoginTokenSetting instance
		{
			get
			{
				if(_g_instance == null)
				{
					_g_instance = new WCGLoginTokenSetting(_m_sPath);
				}
				return _g_instance;
			}
		}
        // 登陆uid 和登陆token 设置字符串
        private string _m_sLoginToken;
		private string _m_sLoginUID;


		/// <summary>
		/// Created eagerly here, so the lazy check in instance finds it already set. Static
		/// initializers run in textual order, so _m_sPath above is assigned before this line runs.
		/// </summary>
		private static WCGLoginTokenSetting _g_instance = new WCGLoginTokenSetting(_m_sPath);



		/// <summary>
		/// 设置本地保存的token
		/// </summary>
		/// <param name="_infoStr">Info string.</param>
		protected override void _initSettingStr(string _infoStr)
		{
			if(string.IsNullOrEmpty(_infoStr))
			{
				return ;
			}

            // The stored text splits on the literal "&LoginToken&". Anything other than exactly
            // two parts, for example a UID or token that itself contains the separator, is ignored
            // and the fields stay unset.
            string[] strArr = Regex.Split(_infoStr, "&LoginToken&");
			if(strArr.Length != 2)
            {
                return;
            }

			_m_sLoginUID = strArr[0];
			_m_sLoginToken = strArr[1];

        }

		/// <summary>
		/// 构建　UID + 分割符　＋　Token　 的字符串　赋值给 设置字符串
		/// </summary>
		/// <returns>The setting string.</returns>
		protected override string _makeSettingStr()
		{
			// With either value empty, an empty string is saved, so a half-filled pair is never
			// written.
			if(string.IsNullOrEmpty(_m_sLoginToken)  || string.IsNullOrEmpty(this._m_sLoginUID))
			{
				return string.Empty;
			}

            StringBuilder _sLogin = new StringBuilder();
            _sLogin.Append(this._m_sLoginUID);
            _sLogin.Append("&LoginToken&");
            _sLogin.Append(this._m_sLoginToken);
          
            return _sLogin.ToString();
        }

        // 数据清空
        public void ClearSettinInfo()
        {
			this._m_sLoginToken = string.Empty;
            this._m_sLoginUID = string.Empty;
            this.saveSetting();
        }

		/// <summary>
		/// 保存 uid + token 并构建设置字符串
		/// </summary>
		/// <param name="_loginUID">Login UI.</param>
		/// <param name="_loginToken">Login token.</param>
		public void SaveLoginToken(string _loginUID, string _loginToken )
		{
			_m_sLoginUID = _loginUID;
            _m_sLoginToken = _loginToken;
			// If either argument is null, both values are cleared so the pair is never stored
			// half-set.
			if(_loginToken == null || _loginUID == null)
			{
				_m_sLoginUID = string.Empty;
	            _m_sLoginToken = string.Empty;
			}

            this.saveSetting();
        }

        /// <summary>
        /// 获取UID
        /// </summary>
        /// <returns>The login UI.</returns>
        public string GetLoginUID()
        {
			if(_m_sLoginUID == null)
			{
				return string.Empty;
			}
            return _m_sLoginUID;
        }

        /// <summary>
        /// token
        /// </summary>
        /// <returns>The login token.</returns>
        public string GetLoginToken()
        {
			if(_m_sLoginToken == null)
			{
				return string.Empty;
			}

            return _m_sLoginToken;
        }

		/// <summary>
		/// 是否包含 token 令牌
		/// </summary>
		/// <returns><c>true</c>, if login token was hased, <c>false</c> otherwise.</returns>
		public bool HasLoginToken()
		{	
			if(string.IsNullOrEmpty(_m_sLoginUID) || string.IsNullOrEmpty(_m_sLoginToken))
			{
				return false;
			}
			return true;
		}
	}

}
