// Stand-in for the game's PHP web server (login config, notices, bind state, function switches, goods, guest login) on 127.0.0.1; the server is not rebuilt, see README.
// Its switches, goods, store prices and tracking switch come from a data file (PhpServer.json beside it, or the operator's).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace Servers
{
    /// <summary>
    /// The PHP server on a loopback port: GET /Config/login.txt (the login config), GET /Notice/before
    /// (the pre-login notices), POST /Source/index/type/702 (guest bind state), 103 (function switches),
    /// 402 (goods), and POST /Login/UidReg (guest login, md5-signed with signKey; also at GuestLogin's fallback address).
    /// Stop and Start again
    /// keep the port.
    /// </summary>
    public class PhpServer
    {
        private static readonly JsonSerializerOptions _g_jsonOpt = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        private HttpListener _m_listener;
        private int _m_port;
        private readonly object _m_lock = new object();
        private readonly Dictionary<string, int> _m_guestUid = new Dictionary<string, int>();
        private readonly Dictionary<int, string> _m_guestToken = new Dictionary<int, string>();
        private int _m_nextGuestUid = 500001;

        // The login config's values.
        public int serverState;
        public string channel = "google";
        public string gameId = "1001";
        public int platformId = 4;
        public string carrier = "google";
        public string serverId = "1";
        public string minClientVersion = string.Empty;
        public string resUrl = string.Empty;

        // The other answers (JSON as the client reads it).
        public string beforeNoticeJson = "[]";
        /// <summary>
        /// The operator's notice file (JSON as the client reads it); when set, /Notice/before answers its text, read on each request.
        /// </summary>
        public string beforeNoticeFile;
        /// <summary>
        /// The stand-ins' data (JSON, read on each request): "isOpenPHPAD", "functions" (the 103 answer), "goods" (each
        /// with its store id AppGoodID, its details as 402 gives them, and optionally the "channel" and "systemType" it is
        /// sold on; the game goods ids are the gift bags' ids), "storePrices" (the device store's prices by store id).
        /// </summary>
        public static string dataFile = Path.Combine(AppContext.BaseDirectory, "Servers", "PhpServer.json");

        public static JsonNode data()
        {
            return JsonNode.Parse(File.ReadAllText(dataFile));
        }

        /// <summary>
        /// The key of the guest login's md5 sign (the client's KeyUtils.SignKey).
        /// </summary>
        public string signKey = string.Empty;

        /// <summary>
        /// Every request's path, in order.
        /// </summary>
        public readonly List<string> requests = new List<string>();

        public string baseUrl
        {
            get { return "http://127.0.0.1:" + _m_port; }
        }

        public string configUrl
        {
            get { return baseUrl + "/Config/login.txt"; }
        }

        /// <summary>
        /// Listens on _port, or on a free port when it is 0 (and then on the same port after a Stop).
        /// </summary>
        public void Start(int _port = 0)
        {
            if (null != _m_listener)
            {
                return;
            }
            if (_port == 0)
            {
                _port = _m_port;
            }
            if (_port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                _port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            _m_port = _port;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            _m_listener = listener;
            Thread thread = new Thread(() => _loop(listener));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            HttpListener listener = _m_listener;
            _m_listener = null;
            if (null != listener)
            {
                listener.Close();
            }
        }

        /// <summary>
        /// For the login server stand-in: is this the token the guest login gave that account?
        /// </summary>
        public bool checkToken(int _uid, string _token)
        {
            lock (_m_lock)
            {
                string token;
                return !string.IsNullOrEmpty(_token) && _m_guestToken.TryGetValue(_uid, out token) && token == _token;
            }
        }

        private void _loop(HttpListener _listener)
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    _serve(ctx);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("PhpServer: " + e.Message);
                    try
                    {
                        ctx.Response.StatusCode = 500;
                        ctx.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void _serve(HttpListenerContext _ctx)
        {
            string path = _ctx.Request.Url.AbsolutePath.TrimEnd('/');
            lock (_m_lock)
            {
                requests.Add(path);
            }
            Dictionary<string, string> form = _readForm(_ctx.Request);
            string answer;
            switch (path)
            {
                case "/Config/login.txt":
                    answer = _loginConfig();
                    break;
                case "/Notice/before":
                    answer = string.IsNullOrEmpty(beforeNoticeFile) ? beforeNoticeJson : File.ReadAllText(beforeNoticeFile);
                    break;
                case "/Source/index/type/702":
                    answer = _bindState(form);
                    break;
                case "/Source/index/type/103":
                    answer = data()["functions"].ToJsonString(_g_jsonOpt);
                    break;
                case "/Source/index/type/402":
                    answer = _goods(form);
                    break;
                case "/Login/UidReg":
                    answer = _guestLogin(form, _ctx.Request.RemoteEndPoint.Address.ToString());
                    break;
                default:
                    _ctx.Response.StatusCode = 404;
                    _ctx.Response.Close();
                    return;
            }
            byte[] body = Encoding.UTF8.GetBytes(answer ?? string.Empty);
            _ctx.Response.ContentType = "text/plain; charset=utf-8";
            _ctx.Response.ContentLength64 = body.Length;
            _ctx.Response.OutputStream.Write(body, 0, body.Length);
            _ctx.Response.Close();
        }

        private string _loginConfig()
        {
            JsonObject config = new JsonObject();
            config["serverState"] = serverState;
            config["userSignUrl"] = baseUrl;
            config["channel"] = channel;
            config["gameId"] = gameId;
            config["platformId"] = platformId;
            config["carrier"] = carrier;
            config["serverId"] = serverId;
            config["isOpenPHPAD"] = (bool)data()["isOpenPHPAD"];
            config["minClientVersion"] = minClientVersion;
            config["noticeUrl"] = baseUrl + "/Notice/before";
            config["resUrl"] = resUrl;
            return config.ToJsonString(_g_jsonOpt);
        }

        // [store id pairs, details by game goods id] of the goods sold to what the client posts: this game and platform,
        // its channel and system type.
        private string _goods(Dictionary<string, string> _form)
        {
            JsonArray pairs = new JsonArray();
            JsonObject details = new JsonObject();
            bool ours = _posted(_form, "gameid", gameId) && _posted(_form, "platform", platformId.ToString());
            foreach (JsonNode good in data()["goods"].AsArray())
            {
                if (ours && (null == good["channel"] || _posted(_form, "channel", (string)good["channel"]))
                    && (null == good["systemType"] || _posted(_form, "systemType", (string)good["systemType"])))
                {
                    string id = good["GameGoodID"].ToString();
                    pairs.Add(new JsonObject { ["AppGoodID"] = (string)good["AppGoodID"], ["GameGoodID"] = id });
                    details[id] = good.DeepClone();
                }
            }
            return new JsonArray(pairs, details).ToJsonString(_g_jsonOpt);
        }

        private static bool _posted(Dictionary<string, string> _form, string _key, string _value)
        {
            string v;
            return _form.TryGetValue(_key, out v) && v == _value;
        }

        // "status" is true while the account has no platform bound.
        private string _bindState(Dictionary<string, string> _form)
        {
            int uid;
            string uidStr;
            _form.TryGetValue("uid", out uidStr);
            int.TryParse(uidStr, out uid);
            string binuid = DeviceSdk.instance.getBindUid(uid);
            JsonObject ret = new JsonObject();
            ret["uid"] = uid;
            ret["status"] = string.IsNullOrEmpty(binuid);
            ret["binuid"] = binuid;
            return ret.ToJsonString(_g_jsonOpt);
        }

        // login_data and player_info arrive url-escaped; sign = md5(login_data + player_info + signKey).
        private string _guestLogin(Dictionary<string, string> _form, string _address)
        {
            string loginData, playerInfo, sign;
            _form.TryGetValue("login_data", out loginData);
            _form.TryGetValue("player_info", out playerInfo);
            _form.TryGetValue("sign", out sign);
            JsonObject ret = new JsonObject();
            string expect = _md5((loginData ?? string.Empty) + (playerInfo ?? string.Empty) + signKey);
            string udid = null;
            try
            {
                udid = (string)JsonNode.Parse(Uri.UnescapeDataString(loginData ?? string.Empty))?["UID"];
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(sign) || !string.Equals(sign, expect, StringComparison.OrdinalIgnoreCase) || null == udid)
            {
                ret["state"] = 1001;
                ret["msg"] = "sign error";
                return ret.ToJsonString(_g_jsonOpt);
            }
            int uid;
            string token = Guid.NewGuid().ToString("N");
            lock (_m_lock)
            {
                if (!_m_guestUid.TryGetValue(udid, out uid))
                {
                    uid = _m_nextGuestUid++;
                    _m_guestUid[udid] = uid;
                }
                _m_guestToken[uid] = token;
            }
            ret["state"] = 1000;
            ret["msg"] = "success";
            ret["id"] = uid;
            ret["token"] = token;
            // The account's registration info, in the SDK's form: what the client posted, the address and orgfrom.
            JsonObject player = null;
            try
            {
                player = JsonNode.Parse(Uri.UnescapeDataString(playerInfo ?? string.Empty)) as JsonObject;
            }
            catch (Exception)
            {
            }
            player = player ?? new JsonObject();
            player["regip"] = _address;
            player["nation"] = "US";
            player["center_uid"] = uid.ToString();
            player["orgfrom"] = "guest";
            ret["player_info"] = Uri.EscapeDataString(player.ToJsonString(_g_jsonOpt));
            return ret.ToJsonString(_g_jsonOpt);
        }

        private static string _md5(string _s)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(_s))).ToLowerInvariant();
            }
        }

        // Url-encoded or multipart form fields.
        private static Dictionary<string, string> _readForm(HttpListenerRequest _req)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            if (!_req.HasEntityBody)
            {
                return form;
            }
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                _req.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string type = _req.ContentType ?? string.Empty;
            int b = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) && b >= 0)
            {
                string boundary = "--" + type.Substring(b + 9).Trim('"');
                string text = Encoding.UTF8.GetString(body);
                foreach (string part in text.Split(boundary))
                {
                    int head = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    int n = part.IndexOf("name=\"", StringComparison.Ordinal);
                    if (head < 0 || n < 0 || n > head)
                    {
                        continue;
                    }
                    string name = part.Substring(n + 6, part.IndexOf('"', n + 6) - n - 6);
                    string value = part.Substring(head + 4);
                    if (value.EndsWith("\r\n", StringComparison.Ordinal))
                    {
                        value = value.Substring(0, value.Length - 2);
                    }
                    form[name] = value;
                }
                return form;
            }
            foreach (string pair in Encoding.UTF8.GetString(body).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    form[WebUtility.UrlDecode(pair.Substring(0, eq))] = WebUtility.UrlDecode(pair.Substring(eq + 1));
                }
            }
            return form;
        }
    }
}
