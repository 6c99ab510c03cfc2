// Stand-in for the game's login server (TCP on 127.0.0.1, the client's framing: 4-byte big-endian length, then the frame); the server is not rebuilt, see README.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
    /// <summary>
    /// The login server. A connection's first frame is the login (int client type, string user, string
    /// password, string custom message) and is answered (int 0 and the game token, or int 1). Client
    /// type 1 logs in with the SDK's uid and token (or the PHP guest login's), 2 and 6 with the game token
    /// given before, 4 with an account and its password (a new account is made). Then messages (main
    /// byte, sub byte, fields): 1/1 asks the basic info (answer 1/1: long uid), 1/2 enters the game
    /// (answer 1/2: bool, the game server stand-in's gate ip and port, and the check code it issued; false
    /// while it is not listening). Strings are a 2-byte length and UTF-8. Its accounts and game tokens are
    /// kept in saveFile (by default under the data folder), so a token given before a restart still logs in.
    /// </summary>
    public class LoginServer
    {
        private TcpListener _m_listener;
        private int _m_port;
        private readonly object _m_lock = new object();
        private readonly Dictionary<long, string> _m_gameToken = new Dictionary<long, string>();
        private readonly Dictionary<string, string> _m_accountPwd = new Dictionary<string, string>();
        private readonly Dictionary<string, long> _m_accountUid = new Dictionary<string, long>();
        private readonly Dictionary<long, string> _m_handedCode = new Dictionary<long, string>();
        private long _m_nextAccountUid = 900001;

        /// <summary>
        /// The PHP stand-in whose guest logins count too (may be null).
        /// </summary>
        public PhpServer php;

        /// <summary>
        /// Every login and message, e.g. "login 1 100001", "1_1", "1_2".
        /// </summary>
        public readonly List<string> log = new List<string>();

        /// <summary>
        /// Where the accounts and game tokens are kept; set at Start when empty.
        /// </summary>
        public string saveFile;

        public int port
        {
            get { return _m_port; }
        }

        public void Start(int _port = 0)
        {
            if (null != _m_listener)
            {
                return;
            }
            if (string.IsNullOrEmpty(saveFile))
            {
                saveFile = Path.Combine(UnityEngine.Engine.PersistentPath, "servers", "loginServer.txt");
            }
            _load();
            TcpListener listener = new TcpListener(IPAddress.Loopback, _port);
            listener.Start();
            _m_listener = listener;
            _m_port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread thread = new Thread(() => _accept(listener));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            TcpListener listener = _m_listener;
            _m_listener = null;
            if (null != listener)
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// For the game server stand-in: is this the check code last handed to the uid with the gate?
        /// </summary>
        public bool checkCode(long _uid, string _code)
        {
            lock (_m_lock)
            {
                string code;
                return !string.IsNullOrEmpty(_code) && _m_handedCode.TryGetValue(_uid, out code) && code == _code;
            }
        }

        private void _accept(TcpListener _listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Thread thread = new Thread(() => _serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void _serve(TcpClient _client)
        {
            using (_client)
            {
                try
                {
                    NetworkStream stream = _client.GetStream();
                    Reader login = new Reader(_readFrame(stream));
                    int clientType = login.getInt();
                    string user = login.getString();
                    string pwd = login.getString();
                    long uid;
                    string token;
                    bool ok = _login(clientType, user, pwd, out uid, out token);
                    _log("login " + clientType + " " + user + (ok ? "" : " refused"));
                    Writer answer = new Writer();
                    answer.putInt(ok ? 0 : 1);
                    answer.putString(ok ? token : string.Empty);
                    _writeFrame(stream, answer.toArray());
                    if (!ok)
                    {
                        return;
                    }
                    _save();
                    while (true)
                    {
                        byte[] frame = _readFrame(stream);
                        if (null == frame || frame.Length < 2)
                        {
                            return;
                        }
                        _log(frame[0] + "_" + frame[1]);
                        Writer res = new Writer();
                        res.putByte(frame[0]);
                        res.putByte(frame[1]);
                        if (frame[0] == 1 && frame[1] == 1)
                        {
                            res.putLong(uid);
                        }
                        else if (frame[0] == 1 && frame[1] == 2)
                        {
                            GameServer gate = GameServer.instance;
                            string code = gate.port > 0 ? gate.issueCheckCode(uid) : string.Empty;
                            lock (_m_lock)
                            {
                                _m_handedCode[uid] = code;
                            }
                            res.putBool(gate.port > 0);
                            res.putString(gate.host);
                            res.putInt(gate.port);
                            res.putString(code);
                        }
                        else
                        {
                            continue;
                        }
                        _writeFrame(stream, res.toArray());
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private bool _login(int _clientType, string _user, string _pwd, out long _uid, out string _token)
        {
            _uid = 0;
            _token = Guid.NewGuid().ToString("N");
            lock (_m_lock)
            {
                switch (_clientType)
                {
                    case 1:
                        {
                            int sdkUid;
                            if (!int.TryParse(_user, out sdkUid) || !(DeviceSdk.instance.checkToken(sdkUid, _pwd) || (null != php && php.checkToken(sdkUid, _pwd))))
                            {
                                return false;
                            }
                            _uid = sdkUid;
                            break;
                        }
                    case 2:
                    case 6:
                        {
                            string given;
                            if (!long.TryParse(_user, out _uid) || !_m_gameToken.TryGetValue(_uid, out given) || given != _pwd)
                            {
                                return false;
                            }
                            break;
                        }
                    case 4:
                        {
                            string pwd;
                            if (string.IsNullOrEmpty(_user))
                            {
                                return false;
                            }
                            if (_m_accountPwd.TryGetValue(_user, out pwd) && pwd != _pwd)
                            {
                                return false;
                            }
                            if (!_m_accountUid.TryGetValue(_user, out _uid))
                            {
                                _uid = _m_nextAccountUid++;
                                _m_accountUid[_user] = _uid;
                                _m_accountPwd[_user] = _pwd;
                            }
                            break;
                        }
                    default:
                        return false;
                }
                _m_gameToken[_uid] = _token;
                return true;
            }
        }

        // A line a token ("T", uid, token) or an account ("A", name, uid, password), tab-separated.
        private void _load()
        {
            if (!File.Exists(saveFile))
            {
                return;
            }
            lock (_m_lock)
            {
                foreach (string line in File.ReadAllLines(saveFile))
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 3 && f[0] == "T")
                    {
                        _m_gameToken[long.Parse(f[1])] = f[2];
                    }
                    else if (f.Length == 4 && f[0] == "A")
                    {
                        long uid = long.Parse(f[2]);
                        _m_accountUid[f[1]] = uid;
                        _m_accountPwd[f[1]] = f[3];
                        _m_nextAccountUid = Math.Max(_m_nextAccountUid, uid + 1);
                    }
                }
            }
        }

        private void _save()
        {
            List<string> lines = new List<string>();
            lock (_m_lock)
            {
                foreach (KeyValuePair<long, string> p in _m_gameToken) lines.Add("T\t" + p.Key + "\t" + p.Value);
                foreach (KeyValuePair<string, long> p in _m_accountUid) lines.Add("A\t" + p.Key + "\t" + p.Value + "\t" + _m_accountPwd[p.Key]);
                Directory.CreateDirectory(Path.GetDirectoryName(saveFile));
                File.WriteAllLines(saveFile, lines);
            }
        }

        private void _log(string _line)
        {
            lock (_m_lock)
            {
                log.Add(_line);
            }
        }

        private static byte[] _readFrame(NetworkStream _stream)
        {
            byte[] head = _readFull(_stream, 4);
            if (null == head)
            {
                return null;
            }
            int len = BinaryPrimitives.ReadInt32BigEndian(head);
            if (len < 0 || len > 1048576)
            {
                throw new InvalidDataException("frame of " + len + " bytes");
            }
            return _readFull(_stream, len);
        }

        private static byte[] _readFull(NetworkStream _stream, int _len)
        {
            byte[] buf = new byte[_len];
            int done = 0;
            while (done < _len)
            {
                int read = _stream.Read(buf, done, _len - done);
                if (read <= 0)
                {
                    return null;
                }
                done += read;
            }
            return buf;
        }

        private static void _writeFrame(NetworkStream _stream, byte[] _body)
        {
            byte[] frame = new byte[_body.Length + 4];
            BinaryPrimitives.WriteInt32BigEndian(frame, _body.Length);
            Buffer.BlockCopy(_body, 0, frame, 4, _body.Length);
            _stream.Write(frame, 0, frame.Length);
        }

        private class Reader
        {
            private readonly byte[] _m_buf;
            private int _m_pos;

            public Reader(byte[] _buf)
            {
                _m_buf = _buf ?? new byte[0];
            }

            public int getInt()
            {
                int v = BinaryPrimitives.ReadInt32BigEndian(_m_buf.AsSpan(_m_pos, 4));
                _m_pos += 4;
                return v;
            }

            public string getString()
            {
                int len = BinaryPrimitives.ReadUInt16BigEndian(_m_buf.AsSpan(_m_pos, 2));
                _m_pos += 2;
                string s = Encoding.UTF8.GetString(_m_buf, _m_pos, len);
                _m_pos += len;
                return s;
            }
        }

        private class Writer
        {
            private readonly MemoryStream _m_ms = new MemoryStream();

            public void putByte(byte _v) { _m_ms.WriteByte(_v); }
            public void putBool(bool _v) { _m_ms.WriteByte((byte)(_v ? 1 : 0)); }

            public void putInt(int _v)
            {
                byte[] b = new byte[4];
                BinaryPrimitives.WriteInt32BigEndian(b, _v);
                _m_ms.Write(b, 0, 4);
            }

            public void putLong(long _v)
            {
                byte[] b = new byte[8];
                BinaryPrimitives.WriteInt64BigEndian(b, _v);
                _m_ms.Write(b, 0, 8);
            }

            public void putString(string _v)
            {
                byte[] s = Encoding.UTF8.GetBytes(_v ?? string.Empty);
                byte[] b = new byte[2];
                BinaryPrimitives.WriteUInt16BigEndian(b, (ushort)s.Length);
                _m_ms.Write(b, 0, 2);
                _m_ms.Write(s, 0, s.Length);
            }

            public byte[] toArray() { return _m_ms.ToArray(); }
        }
    }
}
