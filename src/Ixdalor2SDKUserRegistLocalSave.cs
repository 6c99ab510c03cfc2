/*
 * Keeps a user's registration IP, nation, orgfrom and email in local storage through the
 * _AALBasicSettingInfo base class, under the key "ixdalor2sdkRegsave". SaveRegInfo takes a
 * URL-escaped JSON string from the SDK and parses it into SDKPlayerInfo. It copies four of that
 * object's fields into the instance and calls the base saveSetting. The two overrides are
 * inverses: _makeSettingStr joins the four fields in a fixed order with the separator, and
 * _initSettingStr splits a stored string back into them in that same order.
 */
using UnityEngine;
using System;
using System.Text;
using System.Text.RegularExpressions;
using GarvaFen;


    /// <summary>
    /// Sdk 用户注册信息本地保存
    /// </summary>
    public class Ixdalor2SDKUserRegistLocalSave : _AALBasicSettingInfo
    {

        /// <summary>
        /// Created eagerly; the instance getter only builds a new one if this field has been set to
        /// null.
        /// </summary>
        private static Ixdalor2SDKUserRegistLocalSave _m_gInstance = new Ixdalor2SDKUserRegistLocalSave();

        /// <summary>
        /// Regex.Split uses this as a regex pattern, but it holds no special characters, so it
        /// matches literally; a field that itself contains this text would split into extra pieces
        /// and shift the later fields.
        /// </summary>
        const string SDKLocalSaveSplit = "&sdkUserReg&";

        /// <summary>
        ///注册 ip 
        /// </summary>
        string _m_regIp;

        /// <summary>
        /// 注册国家
        /// </summary>
        string _m_regNation;

        string _m_orgfrom;

        string _m_email;

        public Ixdalor2SDKUserRegistLocalSave() : base("ixdalor2sdkRegsave")
        {

        }


        public static Ixdalor2SDKUserRegistLocalSave instance
        {
            get
            {
                if (_m_gInstance == null)
                {
                    _m_gInstance = new Ixdalor2SDKUserRegistLocalSave();

                }
                return _m_gInstance;
            }
        }


        public string RegIp
        {
            get
            {
                return _m_regIp;
            }
        }

        public string RegNation
        {
            get
            {
                return _m_regNation;
            }
        }

        public string Orgfrom
        {
            get
            {
                return _m_orgfrom;
            }
        }

        public string Email
        {
            get
            {
                return _m_email;
            }
        }

        protected override void _initSettingStr(string _infoStr)
        {
            Debug.Log("cloud-----sdk-sdk 注册用户信息 Save 初始化完成回调：" + _infoStr);



            if (_infoStr == null || _infoStr.Length < 1)
            {
                return;
            }


            // Pieces map by position, so a short string updates only the leading fields:
            // "a&sdkUserReg&b" gives ["a","b"], setting IP and nation while orgfrom and email keep
            // their current values.
            string[] parse = Regex.Split(_infoStr, SDKLocalSaveSplit);



            //初始化数据
            if (parse.Length > 0)
            {

                _m_regIp = parse[0];
            }


            if (parse.Length > 1)
            {
                _m_regNation = parse[1];
            }

            if (parse.Length > 2)
            {
                _m_orgfrom = parse[2];
            }

            if (parse.Length > 3)
            {
                _m_email = parse[3];
            }

        }

        protected override string _makeSettingStr()
        {
            StringBuilder _sb = new StringBuilder();
            // A null field appends nothing, so it is stored as an empty piece and comes back as an
            // empty string on the next load.
            _sb.Append(this._m_regIp);
            _sb.Append(SDKLocalSaveSplit);
            _sb.Append(this._m_regNation);
            _sb.Append(SDKLocalSaveSplit);
            _sb.Append(this._m_orgfrom);
            _sb.Append(SDKLocalSaveSplit);
            _sb.Append(this._m_email);


            Debug.Log("Cloud-----sdk-sdkUserReg Save makeSettingStr =" + _sb.ToString());
            return _sb.ToString();
        }



        /// <summary>
        /// Resets only IP and nation; orgfrom and email keep their values and are saved again with
        /// them.
        /// </summary>
        public void clear()
        {
            this._m_regIp = string.Empty;
            this._m_regNation = string.Empty;
            this.saveSetting();
        }


        private void saveInfo(string _ip, string _nation,string _orgFrom ,string _email)
        {
            this._m_regIp = _ip;
            this._m_regNation = _nation;
            this._m_orgfrom = _orgFrom;
            this._m_email = _email;
            this.saveSetting();
        }


        public void SaveRegInfo(string _info)
        {
            try
            {
                // Percent-decodes the text and trims surrounding whitespace; Replace then removes
                // every "player_info:" occurrence, not only a leading one.
                string str = WWW.UnEscapeURL(_info).Trim();

                str = str.Replace("player_info:", string.Empty);


                // JsonUtility fills public fields by matching names; keys missing from the JSON
                // leave null or zero in the object.
                SDKPlayerInfo playerInfo = JsonUtility.FromJson<SDKPlayerInfo>(str);
                if (playerInfo != null)
                {
                    this.saveInfo(playerInfo.regip, playerInfo.nation,playerInfo.orgfrom,playerInfo.email);

                    SDKLogger.LogFormat("orgfrom:{0}",playerInfo.orgfrom);
                    SDKLogger.LogFormat("email:{0}",playerInfo.email);
                }
                else
                {
                    throw new Exception("sdk用户信息解析失败");
                }
            }

            catch
            {
                // The bare catch also catches the exception thrown just above, so any parse
                // failure only logs; the stored values are left as they were unless saveInfo had
                // already run.
                Debug.LogError("sdk用户信息解析失败!!");
            }
        }


        /// <summary>
        /// Field names must match the SDK's JSON keys for JsonUtility to fill them; SaveRegInfo
        /// reads only regip, nation, orgfrom and email.
        /// </summary>
        public class SDKPlayerInfo
        {
            public int operation;
            public string carrier;
            public string platform;
            public string adfrom;
            public string adfrom2;
            public int gameid;
            public string adid;
            public string udid;
            public string os;
            public string device;
            public string mac;
            public string ip;
            public string sdkadfrom;
            public int snid;
            public string regip;
            public string nation;
            public int createdate;
            public int createtime;
            public string center_uid;
            public bool userStatus;
            //要計數的注冊來源
            public string sdkid;
            //來源
            public string orgfrom;
            //emailAddress
            public string email;
        }

    }
