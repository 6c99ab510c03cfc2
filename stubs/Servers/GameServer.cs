// Stand-in for the game server (its gate), plain TCP on 127.0.0.1 (the server is not rebuilt; see README).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
    /// <summary>
    /// The game server. A frame is a 4-byte big-endian length, then its bytes. A client's first frame is its
    /// login (int client type, string uid, string check code or relogin key, string custom message), answered
    /// with int result (0 accepted) and a string; every later frame is a message: main order byte, sub order
    /// byte, its fields (big-endian; a string is an int16 byte count and UTF-8, a list an int32 count). It
    /// answers the client's requests from one Player per uid and pushes what a test asks.
    /// </summary>
    public partial class GameServer
    {
        public class Task
        {
            public int taskId, curValue, state;
        }

        public partial class Player
        {
            public long uid;
            public string name;
            public int level, vipLevel, icon, renameTimes;
            public long power;
            public string guideInfo = string.Empty;
            public bool firstBind;
            public string reloginKey = string.Empty;
            public int activity;
            public List<Task> mainLineTasks = new List<Task>();
            public List<int> giftIds = new List<int> { 1, 2, 3 };
            public int cityX, cityY;
            /// <summary>March speed in the server's units (thousandths of a tile a second).</summary>
            public int marchSpeed = 500;
            public int huntTokens;
            public List<Mail> mails = new List<Mail>();
            /// <summary>The heroes (id, star, level, rank), teams (by id: a slot each of hero, soldier type, count).</summary>
            public List<int[]> heroes = new List<int[]>();
            public Dictionary<int, int[][]> teams = new Dictionary<int, int[][]>();
            /// <summary>The map title held (a row of the title table; 0 every player's first).</summary>
            public int title;
        }

        /// <summary>
        /// A mail: its type (the report's row), text (UTF-8), place, the monster fought (-1 a player), and the
        /// battle record's raw string (UTF-8 bytes) under its details id.
        /// </summary>
        public class Mail
        {
            public long id, detailsId, sendTime;
            public int type, x, y, monsterId = -1;
            public string title;
            public byte[] content = new byte[0], battleRecord = new byte[0];
            public bool read, collected;
        }

        /// <summary>A monster on the world map.</summary>
        public class Monster
        {
            public int mid, refId, x, y, state;
        }

        /// <summary>A team on its way: stage 1 marching (out from the city), 4 back to the city, 8 arrived home.</summary>
        public class March
        {
            public long uid;
            public int teamId, cityX, cityY, targetX, targetY, stageType, speed, startTm, startX, startY, marchType;
        }

        /// <summary>
        /// A message's fields, written as the client reads them.
        /// </summary>
        public class Pack
        {
            readonly MemoryStream _m_ms = new MemoryStream();

            Pack put(int _size, Action<byte[]> _fill)
            {
                byte[] b = new byte[_size];
                _fill(b);
                _m_ms.Write(b, 0, b.Length);
                return this;
            }

            public Pack putBool(bool _v) { _m_ms.WriteByte((byte)(_v ? 1 : 0)); return this; }
            public Pack putInt(int _v) { return put(4, b => BinaryPrimitives.WriteInt32BigEndian(b, _v)); }
            public Pack putLong(long _v) { return put(8, b => BinaryPrimitives.WriteInt64BigEndian(b, _v)); }
            public Pack putFloat(float _v) { return put(4, b => BinaryPrimitives.WriteSingleBigEndian(b, _v)); }

            public Pack putBytes(byte[] _v)
            {
                _v = _v ?? new byte[0];
                putInt(_v.Length);
                _m_ms.Write(_v, 0, _v.Length);
                return this;
            }

            public Pack putString(string _v)
            {
                byte[] s = Encoding.UTF8.GetBytes(_v ?? string.Empty);
                put(2, b => BinaryPrimitives.WriteInt16BigEndian(b, (short)s.Length));
                _m_ms.Write(s, 0, s.Length);
                return this;
            }

            public byte[] toArray() { return _m_ms.ToArray(); }
        }

        class Reader
        {
            readonly byte[] _m_b;
            int _m_pos;
            public Reader(byte[] _b, int _pos) { _m_b = _b; _m_pos = _pos; }
            public int getInt() { int v = BinaryPrimitives.ReadInt32BigEndian(_m_b.AsSpan(_m_pos)); _m_pos += 4; return v; }
            public byte getByte() { return _m_b[_m_pos++]; }
            public long getLong() { long v = BinaryPrimitives.ReadInt64BigEndian(_m_b.AsSpan(_m_pos)); _m_pos += 8; return v; }
            public byte[] getBytes() { int n = getInt(); byte[] v = _m_b.AsSpan(_m_pos, n).ToArray(); _m_pos += n; return v; }
            public string getString()
            {
                int n = (ushort)BinaryPrimitives.ReadInt16BigEndian(_m_b.AsSpan(_m_pos));
                string s = Encoding.UTF8.GetString(_m_b, _m_pos + 2, n);
                _m_pos += 2 + n;
                return s;
            }
        }

        class Session
        {
            public TcpClient client;
            public NetworkStream stream;
            public Player player;
            public readonly object sendLock = new object();
        }

        static GameServer _g_instance;

        public static GameServer instance
        {
            get { return _g_instance ?? (_g_instance = new GameServer()); }
        }

        /// <summary>
        /// Stops the server and forgets every player.
        /// </summary>
        public static void reset()
        {
            if (null != _g_instance) _g_instance.stop();
            _g_instance = new GameServer();
        }

        public readonly string host = "127.0.0.1";
        public int port { get; private set; }
        public string resVersion = "1.0.0";
        public int timezone = 8;
        public int serverId = 1;
        /// <summary>
        /// The login server stand-in whose check codes (handed out with the gate address) open a login; codes
        /// from issueCheckCode do too.
        /// </summary>
        public LoginServer loginServer;
        /// <summary>
        /// Every request received, as "main_sub", in order.
        /// </summary>
        public readonly List<string> requests = new List<string>();

        /// <summary>The world's monsters and marches, sent with the world around a view (005_001).</summary>
        public readonly List<Monster> monsters = new List<Monster>();
        public readonly List<March> marches = new List<March>();

        readonly Dictionary<long, Player> _m_players = new Dictionary<long, Player>();
        readonly Dictionary<long, string> _m_checkCodes = new Dictionary<long, string>();
        readonly Dictionary<long, Session> _m_sessions = new Dictionary<long, Session>();
        readonly object _m_lock = new object();
        TcpListener _m_listener;

        /// <summary>
        /// Listens on a free loopback port (once); returns the port.
        /// </summary>
        public int start()
        {
            if (null != _m_listener) return port;
            _load();
            _m_listener = new TcpListener(IPAddress.Loopback, 0);
            _m_listener.Start();
            port = ((IPEndPoint)_m_listener.LocalEndpoint).Port;
            new Thread(_accept) { IsBackground = true }.Start();
            _schedule();
            return port;
        }

        public void stop()
        {
            TcpListener l = _m_listener;
            _m_listener = null;
            if (null != l) l.Stop();
            lock (_m_timers) foreach (Timer t in _m_timers) t.Dispose();
            lock (_m_lock)
            {
                foreach (Session s in _m_sessions.Values) s.client.Close();
                _m_sessions.Clear();
            }
        }

        /// <summary>
        /// A new check code for the uid, as the login server hands it to the client with the gate address.
        /// </summary>
        public string issueCheckCode(long _uid)
        {
            string code = Guid.NewGuid().ToString("N").Substring(0, 12);
            lock (_m_lock) _m_checkCodes[_uid] = code;
            return code;
        }

        public Player player(long _uid)
        {
            lock (_m_lock)
            {
                Player p;
                if (!_m_players.TryGetValue(_uid, out p))
                {
                    p = _newPlayer(_uid);
                    _m_players[_uid] = p;
                }
                return p;
            }
        }

        public bool isOnline(long _uid)
        {
            lock (_m_lock) return _m_sessions.ContainsKey(_uid);
        }

        /// <summary>
        /// Closes the player's connection from the server's side.
        /// </summary>
        public void dropConnection(long _uid)
        {
            Session s;
            lock (_m_lock)
            {
                if (!_m_sessions.TryGetValue(_uid, out s)) return;
                _m_sessions.Remove(_uid);
            }
            s.client.Close();
        }

        /// <summary>
        /// Sends a message to the player if online; false if not.
        /// </summary>
        public bool push(long _uid, byte _main, byte _sub, Pack _fields)
        {
            Session s;
            lock (_m_lock)
            {
                if (!_m_sessions.TryGetValue(_uid, out s)) return false;
            }
            return _send(s, _main, _sub, _fields);
        }

        static long _g_nextMailId = 1000;

        /// <summary>Puts a mail in the player's box (a new id) and tells the player if online (100_017); returns the mail.</summary>
        public Mail sendMail(long _uid, Mail _mail)
        {
            Player p = player(_uid);
            lock (_m_lock)
            {
                _mail.id = ++_g_nextMailId;
                p.mails.Add(_mail);
            }
            push(_uid, 100, 17, new Pack().putLong(_mail.id).putInt(_mail.type));
            return _mail;
        }

        /// <summary>
        /// The fight of a march on a monster, when it arrives: the battle record's bytes (as its raw string) and whether the
        /// march won. The host hands it in: it computes the fight with the client's own battle code from the march's team
        /// and the monster (the server's battle is not rebuilt).
        /// </summary>
        public Func<March, Monster, (byte[], bool)> fight;

        /// <summary>
        /// Moves the marches on as time passes; the host calls it each frame, on the client's thread, since a fight runs
        /// the client's battle code. A march that reaches its monster fights it, mails the report (BattleReport row 6)
        /// and goes back (stage 4; a monster beaten leaves the map); one back at the city arrives home (stage 8) and
        /// leaves the world. The player sees each change with the world around it (005_001).
        /// </summary>
        public void update()
        {
            int now = (int)_now;
            List<March> due;
            lock (_m_lock) due = marches.Where(m => (1 == m.stageType || 4 == m.stageType) && now >= m.startTm + _travelTime(m)).ToList();
            foreach (March m in due)
            {
                Monster monster;
                lock (_m_lock) monster = 4 == m.stageType ? null : monsters.FirstOrDefault(x => x.x == m.targetX && x.y == m.targetY);
                if (null != monster && null != fight)
                {
                    (byte[] record, bool won) = fight(m, monster);
                    if (won) lock (_m_lock) monsters.Remove(monster);
                    Mail mail = sendMail(m.uid, new Mail { type = 6, title = won ? "Victory" : "Defeat", content = Encoding.UTF8.GetBytes("Team " + (m.teamId + 1)
                        + " fought the monsters at " + m.targetX + "," + m.targetY), x = m.targetX, y = m.targetY, monsterId = monster.refId, sendTime = now, battleRecord = record });
                    mail.detailsId = mail.id;
                }
                lock (_m_lock)
                {
                    m.stageType = 1 == m.stageType ? 4 : 8;
                    m.startTm = now;
                    m.startX = 4 == m.stageType ? m.targetX : m.cityX;
                    m.startY = 4 == m.stageType ? m.targetY : m.cityY;
                }
                Session s;
                lock (_m_lock) _m_sessions.TryGetValue(m.uid, out s);
                if (null != s) _sendWorld(s, m.targetX, m.targetY, 15);
                if (8 == m.stageType) lock (_m_lock) marches.Remove(m);
            }
        }

        /// <summary>Seconds a march's stage takes: the way left over the speed (thousandths of a tile a second), rounded up.</summary>
        static int _travelTime(March _m)
        {
            int toX = 1 == _m.stageType ? _m.targetX : _m.cityX, toY = 1 == _m.stageType ? _m.targetY : _m.cityY;
            return (int)Math.Ceiling(Math.Sqrt((toX - _m.startX) * (toX - _m.startX) + (toY - _m.startY) * (toY - _m.startY)) * 1000 / Math.Max(1, _m.speed));
        }

        public bool pushMarquee(long _uid, int _type, string _content, params string[] _args)
        {
            Pack p = new Pack().putInt(_type).putString(_content).putInt(_args.Length);
            foreach (string a in _args) p.putString(a);
            return push(_uid, 100, 47, p);
        }

        public bool pushGuildHelpDone(long _uid, int _resultCode)
        {
            return push(_uid, 10, 38, new Pack().putInt(_resultCode));
        }

        public bool pushTask(long _uid, int _taskId, int _curValue, int _state)
        {
            Player p = player(_uid);
            lock (_m_lock)
            {
                Task t = p.mainLineTasks.FirstOrDefault(x => x.taskId == _taskId);
                if (null == t) p.mainLineTasks.Add(t = new Task { taskId = _taskId });
                t.curValue = _curValue;
                t.state = _state;
            }
            return push(_uid, 100, 30, _task(new Pack(), _taskId, _curValue, _state));
        }

        public bool pushForceOffline(long _uid, int _season)
        {
            return push(_uid, 1, 16, new Pack().putInt(_season));
        }

        static Pack _task(Pack _p, int _taskId, int _curValue, int _state)
        {
            return _p.putInt(_taskId).putInt(_curValue).putInt(_state);
        }

        void _accept()
        {
            TcpListener l = _m_listener;
            while (null != l && l == _m_listener)
            {
                TcpClient c;
                try { c = l.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => _serve(c)) { IsBackground = true }.Start();
            }
        }

        void _serve(TcpClient _client)
        {
            Session s = new Session { client = _client, stream = _client.GetStream() };
            try
            {
                byte[] login = _read(s.stream);
                if (null == login) return;
                Reader r = new Reader(login, 0);
                r.getInt();
                string user = r.getString();
                string password = r.getString();
                long uid;
                bool ok = long.TryParse(user, out uid) && password.Length > 0;
                if (ok)
                {
                    lock (_m_lock)
                    {
                        string code;
                        Player p;
                        ok = (null != loginServer && loginServer.checkCode(uid, password))
                            || (_m_checkCodes.TryGetValue(uid, out code) && code == password)
                            || (_m_players.TryGetValue(uid, out p) && p.reloginKey == password);
                        if (ok) _m_checkCodes.Remove(uid);
                    }
                }
                _sendFrame(s, new Pack().putInt(ok ? 0 : 1).putString(string.Empty).toArray());
                if (!ok) return;
                s.player = player(uid);
                // Logged in elsewhere: an earlier connection of the player is told so (001_016 reason 1), then closed.
                pushForceOffline(uid, 1);
                Session old;
                lock (_m_lock)
                {
                    _m_sessions.TryGetValue(uid, out old);
                    _m_sessions[uid] = s;
                }
                if (null != old) old.client.Close();
                byte[] frame;
                while (null != (frame = _read(s.stream)) && frame.Length >= 2)
                {
                    lock (_m_lock) { requests.Add(frame[0] + "_" + frame[1]); s.player.lastOnline = _now; }
                    _answer(s, frame[0], frame[1], new Reader(frame, 2));
                    if (1 != frame[0] || 2 != frame[1]) _save();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (_m_lock)
                {
                    Session cur;
                    if (null != s.player && _m_sessions.TryGetValue(s.player.uid, out cur) && cur == s) _m_sessions.Remove(s.player.uid);
                    if (null != s.player) s.player.lastOnline = _now;
                }
                _client.Close();
            }
        }

        void _answer(Session _s, byte _main, byte _sub, Reader _r)
        {
            Player p = _s.player;
            switch (_main * 1000 + _sub)
            {
                case 1001:
                    p.reloginKey = Guid.NewGuid().ToString("N");
                    _send(_s, 1, 1, new Pack().putString(resVersion).putInt(timezone));
                    _send(_s, 1, 3, new Pack().putString(p.reloginKey));
                    _sendTaskList(_s);
                    _sendState(_s);
                    _send(_s, 100, 29, new Pack().putInt(p.huntTokens).putLong(0));
                    if (0 != p.guildId) _sendGuild(_s, p);
                    _sendHeroes(_s, p);
                    break;
                case 1002:
                    _send(_s, 1, 2, new Pack());
                    break;
                case 1006:
                {
                    long uid = _r.getLong();
                    Player other;
                    lock (_m_lock) _m_players.TryGetValue(uid, out other);
                    if (null == other) _send(_s, 1, 6, new Pack().putInt(1).putLong(uid).putString("").putInt(0).putInt(0).putInt(0).putLong(0).putLong(0).putString("").putString("").putInt(0).putInt(0));
                    else _sendBase(_s, 6, other);
                    break;
                }
                case 1008:
                {
                    string name = _r.getString();
                    Player other;
                    lock (_m_lock) other = _m_players.Values.FirstOrDefault(x => x.name == name);
                    if (null == other) _send(_s, 1, 8, new Pack().putInt(1).putLong(0).putString(name).putInt(0).putInt(0).putInt(0).putLong(0).putLong(0).putString("").putString(""));
                    else _sendBase(_s, 8, other);
                    break;
                }
                case 1009:
                    p.guideInfo = _r.getString();
                    _send(_s, 1, 9, new Pack().putInt(0));
                    break;
                case 1011:
                    _send(_s, 1, 11, new Pack().putString(p.guideInfo));
                    break;
                case 1012:
                {
                    // A name no other player has; after the first, a rename costs General's RePlayerName diamonds.
                    string name = _r.getString(), old = p.name;
                    bool ok;
                    lock (_m_lock)
                    {
                        ok = !_m_players.Values.Any(x => x.name == name && x != p)
                            && (0 == p.renameTimes || _pay(_s, new Dictionary<string, long> { { "Diamond", (long)_general("RePlayerName") } }));
                        if (ok)
                        {
                            p.name = name;
                            p.renameTimes++;
                        }
                    }
                    if (!ok)
                    {
                        _send(_s, 1, 12, new Pack().putInt(1).putString(p.name).putInt(p.renameTimes));
                        break;
                    }
                    _send(_s, 1, 12, new Pack().putInt(0).putString(p.name).putInt(p.renameTimes));
                    // Every player on hears of it in the system chat (100_047, an announcement).
                    foreach (long uid in _online()) pushMarquee(uid, 0, string.Format(data.renameBroadcast, old, name));
                    break;
                }
                case 1013:
                    _send(_s, 1, 13, new Pack().putInt(serverId));
                    break;
                case 1014:
                    p.firstBind = true;
                    _send(_s, 1, 14, new Pack().putInt(0));
                    break;
                case 1018:
                    _send(_s, 1, 18, new Pack().putBool(p.firstBind).putString(p.name).putInt(p.renameTimes).putInt(p.cityX).putInt(p.cityY));
                    break;
                case 3006:
                    _recruit(_s, _r.getInt(), _r.getInt(), _r.getInt(), _r.getLong());
                    break;
                case 5001:
                {
                    int x = _r.getInt(), y = _r.getInt(), radius = _r.getInt();
                    _sendWorld(_s, x, y, radius);
                    break;
                }
                case 5011:
                {
                    int x = _r.getInt(), y = _r.getInt(), teamId = _r.getInt(), mid = _r.getInt();
                    bool ok;
                    lock (_m_lock)
                    {
                        ok = monsters.Any(m => m.mid == mid && m.x == x && m.y == y)
                            && !marches.Any(m => m.uid == p.uid && m.teamId == teamId);
                        if (ok)
                        {
                            marches.Add(new March { uid = p.uid, teamId = teamId, cityX = p.cityX, cityY = p.cityY, targetX = x, targetY = y, stageType = 1,
                                speed = p.marchSpeed, startTm = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), startX = p.cityX, startY = p.cityY, marchType = 1 });
                        }
                    }
                    _send(_s, 5, 11, new Pack().putInt(ok ? 0 : 1));
                    // The new march reaches the player's view with the world around it.
                    if (ok) _sendWorld(_s, x, y, 15);
                    break;
                }
                case 5039:
                {
                    // Every world city (the GrandMapCity table) as the server holds it: none taken yet.
                    List<System.Text.Json.JsonElement> cities = _rows("GrandMapCity").ToList();
                    Pack pk = new Pack().putInt(cities.Count);
                    foreach (System.Text.Json.JsonElement c in cities)
                    {
                        pk.putInt(c.GetProperty("Id").GetInt32()).putInt(0).putInt(c.GetProperty("DefaultLevel").GetInt32()).putInt(0).putLong(0).putString("").putString("")
                            .putInt(0).putInt(0).putInt(0);
                    }
                    _send(_s, 5, 39, pk);
                    break;
                }
                case 5049:
                {
                    // A task's monster: the nearest to the player's city (none: 0).
                    _r.getInt();
                    Monster m;
                    lock (_m_lock) m = monsters.OrderBy(x => Math.Abs(x.x - p.cityX) + Math.Abs(x.y - p.cityY)).FirstOrDefault();
                    _send(_s, 5, 49, null == m ? new Pack().putInt(0).putInt(0).putLong(0) : new Pack().putInt(m.x).putInt(m.y).putLong(m.mid));
                    break;
                }
                case 6001:
                    _useItem(_s, _r.getInt(), _r.getInt());
                    break;
                case 7002:
                {
                    int type = _r.getInt();
                    string name = _r.getString();
                    bool taken;
                    lock (_m_lock) taken = _m_players.Values.Any(x => x.name == name && x != p);
                    _send(_s, 7, 2, new Pack().putInt(type).putInt(taken ? 6 : 0));
                    break;
                }
                case 7004:
                {
                    int type = _r.getInt();
                    List<Player> all;
                    lock (_m_lock) all = _m_players.Values.OrderByDescending(x => _rankValue(x, type)).ToList();
                    Pack pk = new Pack().putInt(type).putInt(all.IndexOf(p) + 1).putInt(all.Count);
                    for (int i = 0; i < all.Count; i++)
                    {
                        pk.putLong(all[i].uid).putString(all[i].name).putString("").putInt(all[i].level).putInt(all[i].icon).putLong(_rankValue(all[i], type)).putInt(i + 1);
                    }
                    _send(_s, 7, 4, pk);
                    break;
                }
                case 7005:
                    _sendGuildRank(_s, _r.getInt());
                    break;
                case 10001:
                case 10002:
                case 10003:
                case 10010:
                case 10032:
                case 10038:
                case 10054:
                case 10061:
                case 10062:
                    lock (_m_lock) _answerGuild(_s, p, _sub, _r);
                    break;
                case 11002:
                {
                    // A player's mail: each recipient the server knows finds it in his box (100_017 when on).
                    List<long> to = new List<long>();
                    for (int n = _r.getInt(); n > 0; n--) to.Add(_r.getLong());
                    string title = _r.getString();
                    byte[] content = _r.getBytes();
                    int type = _r.getInt();
                    foreach (long uid in to)
                    {
                        bool known;
                        lock (_m_lock) known = _m_players.ContainsKey(uid);
                        if (known) sendMail(uid, new Mail { type = type, title = title, content = content, sendTime = _now });
                    }
                    break;
                }
                case 11003:
                {
                    // A mail read: it turns read (100_042 state 1) and its details go back (011_003).
                    long id = _r.getLong();
                    Mail m;
                    lock (_m_lock) m = p.mails.FirstOrDefault(x => x.id == id);
                    if (null == m) break;
                    if (!m.read)
                    {
                        m.read = true;
                        _send(_s, 100, 42, new Pack().putLong(m.id).putInt(1));
                    }
                    _send(_s, 11, 3, new Pack().putLong(m.id).putString(m.title).putBytes(m.content).putLong(m.sendTime).putInt(m.x).putInt(m.y)
                        .putInt(m.monsterId).putLong(m.detailsId).putBytes(m.battleRecord));
                    break;
                }
                case 11004:
                {
                    long id = _r.getLong();
                    lock (_m_lock) p.mails.RemoveAll(x => x.id == id);
                    break;
                }
                case 11005:
                {
                    long id = _r.getLong();
                    lock (_m_lock) foreach (Mail m in p.mails) if (m.id == id) m.collected = true;
                    break;
                }
                case 13001:
                    _restoreProsperity(_s);
                    break;
                case 13010:
                {
                    // A player's prosperity, asked by the tile menu of his city.
                    Player other;
                    long uid = _r.getLong();
                    lock (_m_lock) _m_players.TryGetValue(uid, out other);
                    if (null != other) _send(_s, 13, 10, new Pack().putLong(uid).putInt((int)_prosperity(other)).putInt(other.maxProsperity));
                    break;
                }
                case 16006:
                    // A level won: accepted; the stand-in keeps no level rewards, so it gives no experience and no prizes.
                    _send(_s, 16, 6, new Pack().putInt(0).putInt(0).putInt(0));
                    break;
                case 24002:
                {
                    int taskId = _r.getInt();
                    Task t;
                    lock (_m_lock) t = p.mainLineTasks.FirstOrDefault(x => x.taskId == taskId);
                    if (null != t && t.state == 1)
                    {
                        t.state = 2;
                        _send(_s, 100, 30, _task(new Pack(), t.taskId, t.curValue, t.state));
                    }
                    break;
                }
                case 30001:
                {
                    Pack pk = new Pack().putInt(p.giftIds.Count);
                    foreach (int id in p.giftIds) pk.putInt(id).putInt(0).putLong(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 86400);
                    _send(_s, 30, 1, pk);
                    break;
                }
            }
        }

        void _sendWorld(Session _s, int _x, int _y, int _radius)
        {
            Pack pk = new Pack();
            Func<int, int, bool> inView = (x, y) => Math.Abs(x - _x) <= _radius && Math.Abs(y - _y) <= _radius;
            lock (_m_lock)
            {
                List<Player> users = _m_players.Values.Where(u => inView(u.cityX, u.cityY)).ToList();
                pk.putInt(users.Count);
                foreach (Player u in users)
                {
                    Building castle = u.buildings.FirstOrDefault(b => 1 == b.id);
                    pk.putLong(u.uid).putString(u.name).putInt(u.cityX).putInt(u.cityY).putInt(null == castle ? 1 : castle.level).putLong(0).putString("").putString("")
                        .putBool(false).putBool(false).putBool(false);
                }
                List<Monster> near = monsters.Where(m => inView(m.x, m.y)).ToList();
                pk.putInt(near.Count);
                foreach (Monster m in near) pk.putInt(m.mid).putInt(m.refId).putInt(m.x).putInt(m.y).putInt(m.state);
                List<ResourceTile> tiles = resourceTiles.Where(r => inView(r.x, r.y)).ToList();
                pk.putInt(tiles.Count);
                foreach (ResourceTile r in tiles) pk.putLong(r.rid).putInt(r.refId).putInt(r.x).putInt(r.y).putFloat(r.value).putBool(false);
                pk.putInt(marches.Count);
                foreach (March m in marches)
                {
                    pk.putLong(m.uid).putInt(m.teamId).putInt(m.cityX).putInt(m.cityY).putInt(m.targetX).putInt(m.targetY).putInt(m.stageType)
                        .putInt(m.speed).putInt(m.startTm).putInt(m.startX).putInt(m.startY).putInt(m.marchType).putInt(0).putLong(0);
                }
            }
            List<System.Text.Json.JsonElement> cities = _rows("GrandMapCity").Where(c => inView(c.GetProperty("PosX").GetInt32(), c.GetProperty("PosY").GetInt32())).ToList();
            pk.putInt(cities.Count);
            foreach (System.Text.Json.JsonElement c in cities) pk.putInt(c.GetProperty("Id").GetInt32()).putInt(c.GetProperty("DefaultLevel").GetInt32()).putLong(0).putString("").putString("").putString("");
            _send(_s, 5, 1, pk);
        }

        void _sendTaskList(Session _s)
        {
            Pack pk = new Pack();
            lock (_m_lock)
            {
                pk.putInt(_s.player.mainLineTasks.Count);
                foreach (Task t in _s.player.mainLineTasks) _task(pk, t.taskId, t.curValue, t.state);
            }
            pk.putInt(0).putInt(_s.player.activity).putInt(0).putInt(1).putInt(0).putInt(0);
            _send(_s, 24, 1, pk);
        }

        /// <summary>The player's heroes (100_008: with the soldiers and slot each has in its team, slot -1 for none) and teams (100_009).</summary>
        void _sendHeroes(Session _s, Player _p)
        {
            Pack pk = new Pack().putInt(_p.heroes.Count);
            foreach (int[] h in _p.heroes)
            {
                int slot = -1;
                int[][] team = _p.teams.Values.FirstOrDefault(t => (slot = Array.FindIndex(t, x => x[0] == h[0])) >= 0);
                pk.putInt(h[0]).putInt(h[1]).putInt(h[2]).putInt(h[3]).putInt(null == team ? 0 : team[slot][2]).putInt(slot);
            }
            _send(_s, 100, 8, pk);
            foreach (KeyValuePair<int, int[][]> t in _p.teams)
            {
                pk = new Pack().putInt(t.Key).putInt(t.Value.Length);
                foreach (int[] slot in t.Value) pk.putInt(slot[0]).putInt(slot[2]).putInt(slot[1]);
                _send(_s, 100, 9, pk);
            }
        }

        void _sendBase(Session _s, byte _sub, Player _o)
        {
            Pack pk = new Pack().putInt(0).putLong(_o.uid).putString(_o.name).putInt(_o.level).putInt(_o.vipLevel)
                .putInt(_o.icon).putLong(_o.power).putLong(0).putString("").putString("");
            // Another player's info (001_006) also tells his military rank and title.
            _send(_s, 1, _sub, 6 == _sub ? pk.putInt(_o.militaryRank).putInt(_o.title) : pk);
        }

        bool _send(Session _s, byte _main, byte _sub, Pack _fields)
        {
            byte[] f = _fields.toArray();
            byte[] b = new byte[f.Length + 2];
            b[0] = _main;
            b[1] = _sub;
            Buffer.BlockCopy(f, 0, b, 2, f.Length);
            return _sendFrame(_s, b);
        }

        static bool _sendFrame(Session _s, byte[] _body)
        {
            byte[] frame = new byte[_body.Length + 4];
            BinaryPrimitives.WriteInt32BigEndian(frame, _body.Length);
            Buffer.BlockCopy(_body, 0, frame, 4, _body.Length);
            try
            {
                lock (_s.sendLock) _s.stream.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static byte[] _read(NetworkStream _stream)
        {
            byte[] head = new byte[4];
            if (!_readFull(_stream, head)) return null;
            int len = BinaryPrimitives.ReadInt32BigEndian(head);
            if (len < 0 || len > (1 << 22)) return null;
            byte[] body = new byte[len];
            return _readFull(_stream, body) ? body : null;
        }

        static bool _readFull(NetworkStream _stream, byte[] _b)
        {
            int done = 0;
            while (done < _b.Length)
            {
                int n = _stream.Read(_b, done, _b.Length - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }
    }
}
