// Stand-in for the device's native SDK (the Android plugin behind WCGSDKAccessMgr.connectUnityToSDK; the device is not rebuilt, see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

namespace Servers
{
    /// <summary>
    /// The SDK of one device, in process. A request from Unity (unityToSDK) is answered on the next
    /// engine frame by a message to the Unity object named in the request (UnitySendMessage). Login
    /// accounts, bindings and tokens live here; payment answers unpaid unless a test sets paid.
    /// </summary>
    public class DeviceSdk
    {
        private const int ERR_REFUSED = 1;
        private const int ERR_UNKNOWN_PROTOCOL = 2;
        private const int GUEST = 1, FACEBOOK = 3, GOOGLE = 4;

        private static readonly JsonSerializerOptions _g_jsonOpt = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        private static DeviceSdk _g_instance;

        public static DeviceSdk instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new DeviceSdk();
                }
                return _g_instance;
            }
        }

        /// <summary>
        /// A fresh device: no accounts, nothing logged, nothing queued.
        /// </summary>
        public static void reset()
        {
            _g_instance = new DeviceSdk();
        }

        // The device.
        public string udid = "a1b2c3d4e5f60718";
        public string language = "en";
        public string debugFile = string.Empty;
        public string googleAccount = "player.one@gmail.com";
        public string facebookAccount = "100004217";
        public string regIp = "127.0.0.1";
        public string nation = "US";
        public bool paid;
        public List<string> userCenterMsgs = new List<string>();

        // What the device was asked.
        public readonly List<string> requests = new List<string>();
        public readonly List<string> trackedEvents = new List<string>();
        public readonly List<string> appsFlyerEvents = new List<string>();
        // Where the device's accounts are kept (the host sets it, with keepIn): a line an account, uid, orgfrom and its binds.
        public string saveFile;

        private class Msg
        {
            public int frame;
            public string obj;
            public string method;
            public string text;
        }

        private class Account
        {
            public int uid;
            public string orgfrom;
            public string token;
            public Dictionary<int, string> binds = new Dictionary<int, string>();
        }

        private static DeviceSdkPump _g_pump;
        private readonly List<Msg> _m_outbox = new List<Msg>();
        private readonly Dictionary<string, Account> _m_byLogin = new Dictionary<string, Account>();
        private readonly Dictionary<int, Account> _m_byUid = new Dictionary<int, Account>();
        private int _m_nextUid = 100001;
        private int _m_orderSerial;
        // The game order ids issued, with the product and price each was asked for.
        private readonly Dictionary<string, string> _m_orders = new Dictionary<string, string>();
        private Account _m_cur;
        private string _m_unityObj = string.Empty;

        /// <summary>
        /// A request from Unity: {"mainId","subId","callbackId","unityObj","data"}.
        /// </summary>
        public void unityToSDK(string _json)
        {
            requests.Add(_json);
            JsonNode _req = JsonNode.Parse(_json);
            int _main = _int(_req, "mainId");
            int _sub = _int(_req, "subId");
            int _callbackId = _int(_req, "callbackId");
            string _obj = _str(_req, "unityObj");
            if (!string.IsNullOrEmpty(_obj))
            {
                _m_unityObj = _obj;
            }
            string _dataStr = _str(_req, "data");
            JsonNode _data = string.IsNullOrEmpty(_dataStr) ? new JsonObject() : JsonNode.Parse(_dataStr);

            JsonObject _res = new JsonObject();
            int _err = _answer(_main, _sub, _data, _res);
            JsonObject _ans = new JsonObject();
            _ans["mainId"] = _main;
            _ans["subId"] = _sub;
            _ans["callbackId"] = _callbackId;
            _ans["isSuc"] = _err == 0 ? 1 : 0;
            _ans["errCode"] = _err;
            _ans["res"] = _res.ToJsonString(_g_jsonOpt);
            _send("sdkCallBack", _ans.ToJsonString(_g_jsonOpt));
        }

        /// <summary>
        /// A message the SDK sends on its own (e.g. 6/1 tracking event {"eventId","Info"}).
        /// </summary>
        public void push(int _main, int _sub, string _data)
        {
            JsonObject _msg = new JsonObject();
            _msg["mainId"] = _main;
            _msg["subId"] = _sub;
            _msg["data"] = _data;
            _send("sdkToUnity", _msg.ToJsonString(_g_jsonOpt));
        }

        private void _send(string _method, string _text)
        {
            _m_outbox.Add(new Msg { frame = Time.frameCount, obj = _m_unityObj, method = _method, text = _text });
            if (_g_pump == null)
            {
                GameObject _go = new GameObject("DeviceSdk");
                UnityEngine.Object.DontDestroyOnLoad(_go);
                _g_pump = _go.AddComponent<DeviceSdkPump>();
            }
        }

        /// <summary>
        /// Sends what was queued before this frame: UnitySendMessage finds the object by name and calls the method on its scripts.
        /// </summary>
        internal void deliver()
        {
            List<Msg> _due = _m_outbox.FindAll(_m => _m.frame < Time.frameCount);
            _m_outbox.RemoveAll(_m => _m.frame < Time.frameCount);
            foreach (Msg _m in _due)
            {
                GameObject _go = GameObject.Find(_m.obj);
                if (_go == null)
                {
                    Debug.LogWarning("DeviceSdk: no object '" + _m.obj + "' for " + _m.method);
                    continue;
                }
                _go.SendMessage(_m.method, _m.text);
            }
        }

        /// <summary>
        /// Keeps the accounts in _file from now on and reads those kept there before, so a restart knows them.
        /// </summary>
        public void keepIn(string _file)
        {
            saveFile = _file;
            if (!File.Exists(_file))
            {
                return;
            }
            foreach (string _line in File.ReadAllLines(_file))
            {
                string[] _f = _line.Split('\t');
                Account _acc = new Account { uid = int.Parse(_f[0]), orgfrom = _f[1] };
                for (int _i = 2; _i + 1 < _f.Length; _i += 2)
                {
                    _acc.binds[int.Parse(_f[_i])] = _f[_i + 1];
                    _m_byLogin[_f[_i] + "|" + _f[_i + 1]] = _acc;
                }
                _m_byUid[_acc.uid] = _acc;
                _m_nextUid = Math.Max(_m_nextUid, _acc.uid + 1);
            }
        }

        private void _save()
        {
            if (string.IsNullOrEmpty(saveFile))
            {
                return;
            }
            List<string> _lines = new List<string>();
            foreach (Account _acc in _m_byUid.Values)
            {
                string _line = _acc.uid + "\t" + _acc.orgfrom;
                foreach (KeyValuePair<int, string> _b in _acc.binds)
                {
                    _line += "\t" + _b.Key + "\t" + _b.Value;
                }
                _lines.Add(_line);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(saveFile));
            File.WriteAllLines(saveFile, _lines);
        }

        /// <summary>
        /// For the login server stand-in: is this the token the SDK gave that account?
        /// </summary>
        public bool checkToken(int _uid, string _token)
        {
            Account _acc;
            return _m_byUid.TryGetValue(_uid, out _acc) && !string.IsNullOrEmpty(_token) && _acc.token == _token;
        }

        /// <summary>
        /// For the PHP stand-in (bind state, type 702): "user_google|acc,user_facebook|acc", empty when unbound.
        /// </summary>
        public string getBindUid(int _uid)
        {
            Account _acc;
            if (!_m_byUid.TryGetValue(_uid, out _acc))
            {
                return string.Empty;
            }
            List<string> _list = new List<string>();
            string _ext;
            if (_acc.binds.TryGetValue(GOOGLE, out _ext))
            {
                _list.Add("user_google|" + _ext);
            }
            if (_acc.binds.TryGetValue(FACEBOOK, out _ext))
            {
                _list.Add("user_facebook|" + _ext);
            }
            return string.Join(",", _list);
        }

        public void logAppsFlyerEvent(string _eventName, string _values)
        {
            appsFlyerEvents.Add(_eventName + " " + _values);
        }

        // Fills _res and returns 0, or an error code.
        private int _answer(int _main, int _sub, JsonNode _data, JsonObject _res)
        {
            switch (_main * 100 + _sub)
            {
                case 101:
                    _res["language"] = language;
                    _res["debugFile"] = debugFile;
                    return 0;
                case 102:
                case 103:
                    return 0;
                case 104:
                    _res["udid"] = udid;
                    return 0;
                case 107:
                case 109:
                    return _copyFile(_data, _res);
                case 108:
                    {
                        string _path = _str(_data, "filePath");
                        _res["callbackId"] = _int(_data, "callbackId");
                        _res["filePath"] = _path;
                        if (!string.IsNullOrEmpty(_path) && File.Exists(_path))
                        {
                            File.Delete(_path);
                        }
                        return 0;
                    }
                case 110:
                    return 0;
                case 111:
                    _res["isHave"] = 0;
                    return 0;
                case 113:
                    _res["isShow"] = 0;
                    return 0;
                case 201:
                case 202:
                    return _login(_int(_data, "loginType"), _res);
                case 206:
                    _res["amount"] = userCenterMsgs.Count;
                    return 0;
                case 207:
                    {
                        int _index = _int(_data, "index");
                        if (_index < 0 || _index >= userCenterMsgs.Count)
                        {
                            return ERR_REFUSED;
                        }
                        _res["index"] = _index;
                        _res["msg"] = userCenterMsgs[_index];
                        return 0;
                    }
                case 208:
                    return 0;
                case 211:
                case 212:
                    // The guest's bind: the account logged in, or after a restart (a token login, no SDK login) the device's guest.
                    return _bind(_m_cur ?? (_m_byLogin.TryGetValue(GUEST + "|" + udid, out Account _guest) ? _guest : null), _int(_data, "loginType"), _sub == 12, _res);
                case 213:
                    {
                        Account _acc;
                        int _uid;
                        int.TryParse(_str(_data, "uid"), out _uid);
                        _m_byUid.TryGetValue(_uid, out _acc);
                        return _bind(_acc, _int(_data, "loginType"), false, _res);
                    }
                case 301:
                    _res["isUsePlatformPayWnd"] = 0;
                    return 0;
                case 302:
                    {
                        // An order id must be one issued for this product and price; billing: nothing is paid unless a test says so.
                        string _order = _str(_data, "gameOrderId"), _asked;
                        if (!string.IsNullOrEmpty(_order) && (!_m_orders.TryGetValue(_order, out _asked) || _asked != _str(_data, "sdkProductId") + "|" + _str(_data, "money")))
                        {
                            return ERR_REFUSED;
                        }
                        return paid ? 0 : ERR_REFUSED;
                    }
                case 306:
                    return paid ? 0 : ERR_REFUSED;
                case 303:
                    {
                        // The game's order for the product and price asked.
                        string _product = _str(_data, "sdkProductId"), _money = _str(_data, "money");
                        if (string.IsNullOrEmpty(_product) || string.IsNullOrEmpty(_money))
                        {
                            return ERR_REFUSED;
                        }
                        string _order = "GO" + udid + "_" + (++_m_orderSerial);
                        _m_orders[_order] = _product + "|" + _money;
                        _res["orderId"] = _order;
                        _res["sdkValue"] = string.Empty;
                        return 0;
                    }
                case 304:
                    _res["isHaveSDKShowPrice"] = 1;
                    return 0;
                case 305:
                    {
                        string _price = (string)PhpServer.data()["storePrices"]?[_str(_data, "sdkGoodsId") ?? string.Empty];
                        if (null == _price)
                        {
                            return ERR_REFUSED;
                        }
                        _res["sdkShowPrice"] = _price;
                        return 0;
                    }
                case 307:
                    _res["IsGetGameOrderId"] = 1;
                    return 0;
                case 407:
                    trackedEvents.Add(_int(_data, "eventIndex") + "|" + _str(_data, "uid") + "|" + _str(_data, "extraInfo"));
                    return 0;
                case 506:
                    {
                        string _path = _str(_data, "path");
                        DriveInfo _drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(string.IsNullOrEmpty(_path) ? "." : _path)));
                        _res["size"] = _drive.AvailableFreeSpace.ToString();
                        return 0;
                    }
            }
            return ERR_UNKNOWN_PROTOCOL;
        }

        // Streaming asset or OBB file to a writable place.
        private int _copyFile(JsonNode _data, JsonObject _res)
        {
            string _src = _str(_data, "srcFilePath");
            string _dst = _str(_data, "targetFilePath");
            _res["callbackId"] = _int(_data, "callbackId");
            _res["srcFilePath"] = _src;
            _res["targetFilePath"] = _dst;
            if (string.IsNullOrEmpty(_src) || string.IsNullOrEmpty(_dst) || !File.Exists(_src))
            {
                return ERR_REFUSED;
            }
            string _dir = Path.GetDirectoryName(Path.GetFullPath(_dst));
            Directory.CreateDirectory(_dir);
            File.Copy(_src, _dst, true);
            return 0;
        }

        private string _externalId(int _loginType)
        {
            switch (_loginType)
            {
                case GUEST: return udid;
                case GOOGLE: return googleAccount;
                case FACEBOOK: return facebookAccount;
            }
            return null;
        }

        private static string _orgfrom(int _loginType)
        {
            return _loginType == GOOGLE ? "google" : _loginType == FACEBOOK ? "facebook" : "guest";
        }

        private int _login(int _loginType, JsonObject _res)
        {
            _res["loginType"] = _loginType;
            string _ext = _externalId(_loginType);
            if (string.IsNullOrEmpty(_ext))
            {
                _res["isCancelLogin"] = 0;
                return ERR_REFUSED;
            }
            Account _acc;
            string _key = _loginType + "|" + _ext;
            if (!_m_byLogin.TryGetValue(_key, out _acc))
            {
                _acc = new Account { uid = _m_nextUid++, orgfrom = _orgfrom(_loginType) };
                _acc.binds[_loginType] = _ext;
                _m_byLogin[_key] = _acc;
                _m_byUid[_acc.uid] = _acc;
                _save();
            }
            _acc.token = Guid.NewGuid().ToString("N");
            _m_cur = _acc;

            JsonObject _player = new JsonObject();
            _player["operation"] = 1;
            _player["udid"] = udid;
            _player["adid"] = udid;
            _player["sdkadfrom"] = "android-" + _orgfrom(_loginType);
            _player["regip"] = regIp;
            _player["nation"] = nation;
            _player["center_uid"] = _acc.uid.ToString();
            _player["orgfrom"] = _acc.orgfrom;
            _player["email"] = _loginType == GOOGLE ? googleAccount : string.Empty;

            JsonObject _result = new JsonObject();
            _result["state"] = 1000;
            _result["msg"] = "success";
            _result["id"] = _acc.uid;
            _result["token"] = _acc.token;
            _result["player_info"] = Uri.EscapeDataString(_player.ToJsonString(_g_jsonOpt));
            _res["loginResult"] = _result.ToJsonString(_g_jsonOpt);
            return 0;
        }

        // Links this device's platform account to _acc; bindstate 0 when it belongs to another account and _forced is off.
        private int _bind(Account _acc, int _loginType, bool _forced, JsonObject _res)
        {
            string _ext = _externalId(_loginType);
            if (null == _acc || string.IsNullOrEmpty(_ext) || _loginType == GUEST)
            {
                return ERR_REFUSED;
            }
            _res["loginType"] = _loginType;
            string _key = _loginType + "|" + _ext;
            Account _old;
            if (_m_byLogin.TryGetValue(_key, out _old) && _old != _acc)
            {
                if (!_forced)
                {
                    _res["bindstate"] = 0;
                    return 0;
                }
                _old.binds.Remove(_loginType);
            }
            _m_byLogin[_key] = _acc;
            _acc.binds[_loginType] = _ext;
            _save();
            _res["bindstate"] = 1;
            return 0;
        }

        private static int _int(JsonNode _node, string _name)
        {
            JsonNode _v = _node?[_name];
            if (null == _v)
            {
                return 0;
            }
            int _i;
            return int.TryParse(_v.ToString(), out _i) ? _i : 0;
        }

        private static string _str(JsonNode _node, string _name)
        {
            JsonNode _v = _node?[_name];
            return null == _v ? null : _v.ToString();
        }
    }
}
