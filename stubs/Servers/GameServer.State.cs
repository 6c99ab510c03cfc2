// Stand-in for the game server (see GameServer.cs; the server is not rebuilt): what it keeps of each player (resources,
// items, soldiers, buildings, prosperity, city) and of the world around the players' cities, sent through the client's
// own messages. A new player's start, the world's placements and the activities come from GameServer.json beside this
// file; costs and ids from the game's tables (Assets/RefData), which a server shares with its client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;

namespace Servers
{
    public partial class GameServer
    {
        public partial class Player
        {
            public long exp;
            public int vipExp, militaryRank;
            /// <summary>Currencies by the table's item type name (Gold, Wood, Diamond ...).</summary>
            public Dictionary<string, long> resources = new Dictionary<string, long>();
            public Dictionary<int, int> items = new Dictionary<int, int>();
            public Dictionary<int, int> soldiers = new Dictionary<int, int>();
            public List<Building> buildings = new List<Building>();
            /// <summary>Prosperity as of prosperityTime (server seconds); it recovers up to maxProsperity.</summary>
            public float prosperity;
            public int maxProsperity;
            public long prosperityTime;
        }

        /// <summary>A building of a player's city (its BuildingInfo row) and the recruit it runs.</summary>
        public class Building
        {
            public long uid;
            public int id, level, x, y, recruitSoldier, recruitCount;
            public long recruitEnd;
        }

        /// <summary>A resource tile on the world map (its GrandMapResource row).</summary>
        public class ResourceTile
        {
            public long rid;
            public int refId, x, y;
            public float value;
        }

        /// <summary>Something the stand-in places beside a new player's city: its row and offset.</summary>
        public class Placed
        {
            public int refId, dx, dy;
            public float value;
        }

        public class ActivityData
        {
            public int activityId, refId;
            /// <summary>Seconds after the world's start, and how long it runs.</summary>
            public long begin, length;
        }

        /// <summary>The stand-in's data (GameServer.json).</summary>
        public class Data
        {
            public Player newPlayer;
            public int[] tasks;
            public int[] firstCity;
            public int citySpacing, prosperityPerHour, secondsPerDiamond;
            public Placed[] monsters, resourceTiles;
            public ActivityData[] activities;
            /// <summary>The client's number for each currency type name.</summary>
            public Dictionary<string, int> resourceTypes;
            public string renameBroadcast;
            /// <summary>The guilds' daily goals (1 donations, 2 prosperity gained today): their reward steps' targets; a step taken gives diamonds.</summary>
            public long[][] guildGoals;
            public int guildGoalDiamonds;
        }

        class Saved
        {
            public Dictionary<long, Player> players;
            public List<Monster> monsters;
            public List<ResourceTile> resourceTiles;
            public List<Guild> guilds;
            public long worldStart, nextId;
        }

        static readonly JsonSerializerOptions _g_json = new JsonSerializerOptions { IncludeFields = true };
        static Data _g_data;
        static readonly Dictionary<string, JsonElement> _g_tables = new Dictionary<string, JsonElement>();

        /// <summary>The stand-in's data, read once from GameServer.json.</summary>
        public static Data data
        {
            get
            {
                if (null == _g_data)
                {
                    using (Stream s = typeof(GameServer).Assembly.GetManifestResourceStream("GameServer.json"))
                    {
                        _g_data = JsonSerializer.Deserialize<Data>(s, _g_json);
                    }
                }
                return _g_data;
            }
        }

        /// <summary>A game table (Assets/RefData/NAME.json), read once.</summary>
        static JsonElement _table(string _name)
        {
            lock (_g_tables)
            {
                JsonElement t;
                if (!_g_tables.TryGetValue(_name, out t))
                {
                    using (JsonDocument d = JsonDocument.Parse(File.ReadAllText(Path.Combine(UnityEngine.Engine.DataPath, "RefData", _name + ".json"))))
                    {
                        t = d.RootElement.Clone();
                    }
                    _g_tables[_name] = t;
                }
                return t;
            }
        }

        static IEnumerable<JsonElement> _rows(string _name)
        {
            return _table(_name).GetProperty(_name + "s").EnumerateArray();
        }

        static JsonElement _row(string _table, int _id)
        {
            return _rows(_table).FirstOrDefault(r => r.GetProperty("Id").GetInt32() == _id);
        }

        static long _now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

        /// <summary>Where the players and the world are kept between starts; none keeps them in memory only.</summary>
        public string saveFile;
        public readonly List<ResourceTile> resourceTiles = new List<ResourceTile>();
        long _m_worldStart = _now, _m_nextId = 1000;
        readonly List<Timer> _m_timers = new List<Timer>();

        /// <summary>
        /// A new player as GameServer.json starts one (call under the lock): its city on the first free place of a
        /// row from firstCity, the monsters and resource tiles placed around it.
        /// </summary>
        Player _newPlayer(long _uid)
        {
            Player p = JsonSerializer.Deserialize<Player>(JsonSerializer.Serialize(data.newPlayer, _g_json), _g_json);
            p.uid = _uid;
            p.name = "Lord" + _uid;
            p.prosperityTime = _now;
            p.mainLineTasks = data.tasks.Select(id => new Task { taskId = id }).ToList();
            foreach (Building b in p.buildings) b.uid = ++_m_nextId;
            p.cityX = data.firstCity[0];
            p.cityY = data.firstCity[1];
            while (_m_players.Values.Any(o => o.cityX == p.cityX && o.cityY == p.cityY)) p.cityX += data.citySpacing;
            foreach (Placed m in data.monsters)
            {
                monsters.Add(new Monster { mid = (int)++_m_nextId, refId = m.refId, x = p.cityX + m.dx, y = p.cityY + m.dy });
            }
            foreach (Placed r in data.resourceTiles)
            {
                resourceTiles.Add(new ResourceTile { rid = ++_m_nextId, refId = r.refId, x = p.cityX + r.dx, y = p.cityY + r.dy, value = r.value });
            }
            return p;
        }

        /// <summary>What the player holds, as the server tells it after the login (1001).</summary>
        void _sendState(Session _s)
        {
            Player p = _s.player;
            lock (_m_lock)
            {
                _send(_s, 100, 5, _resources(p, p.resources.Keys));
                _send(_s, 100, 12, new Pack().putInt(p.level).putLong(p.exp));
                _send(_s, 100, 13, new Pack().putInt(p.vipLevel).putInt(p.vipExp));
                _send(_s, 100, 32, new Pack().putLong(p.power));
                _send(_s, 100, 36, new Pack().putInt(p.militaryRank));
                _send(_s, 100, 2, _items(p.items));
                _send(_s, 100, 20, new Pack().putInt((int)_prosperity(p)).putInt(p.maxProsperity));
                Pack timers = new Pack().putInt(p.buildings.Count(b => b.recruitEnd > 0));
                foreach (Building b in p.buildings)
                {
                    _send(_s, 100, 7, new Pack().putLong(b.uid).putInt(b.id).putInt(b.x).putInt(b.y));
                    if (b.level > 1) _send(_s, 100, 1, new Pack().putLong(b.uid).putInt(b.id).putInt(b.level));
                    if (b.recruitEnd > 0) timers.putInt(2).putLong(b.uid).putLong(b.recruitEnd); // a barracks' recruit timer
                }
                _send(_s, 100, 28, timers);
                _send(_s, 100, 27, _items(p.soldiers));
            }
            _sendActivities(_s);
        }

        Pack _resources(Player _p, IEnumerable<string> _types)
        {
            List<string> types = _types.Where(t => data.resourceTypes.ContainsKey(t)).ToList();
            Pack pk = new Pack().putInt(types.Count);
            foreach (string t in types)
            {
                long v;
                _p.resources.TryGetValue(t, out v);
                pk.putInt(data.resourceTypes[t]).putLong(v);
            }
            return pk;
        }

        /// <summary>Ids and counts (items, soldiers).</summary>
        static Pack _items(Dictionary<int, int> _items)
        {
            Pack pk = new Pack().putInt(_items.Count);
            foreach (KeyValuePair<int, int> i in _items) pk.putInt(i.Key).putInt(i.Value);
            return pk;
        }

        static float _prosperity(Player _p)
        {
            return Math.Min(_p.maxProsperity, _p.prosperity + (_now - _p.prosperityTime) * data.prosperityPerHour / 3600f);
        }

        /// <summary>Takes the costs (type name, amount) if the player has them all and tells him (100_005); false and nothing taken if not.</summary>
        bool _pay(Session _s, Dictionary<string, long> _costs)
        {
            Player p = _s.player;
            long have;
            if (_costs.Any(c => !p.resources.TryGetValue(c.Key, out have) || have < c.Value)) return false;
            foreach (KeyValuePair<string, long> c in _costs) p.resources[c.Key] -= c.Value;
            _send(_s, 100, 5, _resources(p, _costs.Keys));
            return true;
        }

        /// <summary>The activities running now (28_1): those of GameServer.json that have begun and not ended.</summary>
        void _sendActivities(Session _s)
        {
            long now = _now;
            List<ActivityData> running = data.activities.Where(a => _m_worldStart + a.begin <= now && now < _m_worldStart + a.begin + a.length).ToList();
            Pack pk = new Pack().putInt(running.Count);
            foreach (ActivityData a in running) _activity(pk, a);
            _send(_s, 28, 1, pk);
        }

        Pack _activity(Pack _p, ActivityData _a)
        {
            long begin = _m_worldStart + _a.begin;
            return _p.putInt(_a.activityId).putInt(_a.refId).putLong(begin).putLong(begin).putLong(begin + _a.length).putBool(false);
        }

        /// <summary>
        /// What the world does at its times (once the server listens): an activity that begins while players are on is
        /// pushed to them (028_004) as it begins; a recruit kept from before a restart ends at its time.
        /// </summary>
        void _schedule()
        {
            lock (_m_lock)
            {
                foreach (Player p in _m_players.Values)
                {
                    foreach (Building b in p.buildings.Where(x => x.recruitEnd > 0))
                    {
                        Player pl = p;
                        Building bl = b;
                        long end = b.recruitEnd;
                        _at(end, () => _recruitDone(pl, bl, end));
                    }
                }
            }
            foreach (ActivityData a in data.activities.Where(x => _m_worldStart + x.begin > _now))
            {
                ActivityData act = a;
                _at(_m_worldStart + act.begin, () =>
                {
                    foreach (long uid in _online()) push(uid, 28, 4, _activity(new Pack(), act));
                });
            }
        }

        List<long> _online()
        {
            lock (_m_lock) return _m_sessions.Keys.ToList();
        }

        /// <summary>Runs _do at a server second (at once if past), on a timer thread.</summary>
        void _at(long _second, Action _do)
        {
            Timer t = null;
            t = new Timer(_ =>
            {
                lock (_m_timers) _m_timers.Remove(t);
                if (null != _m_listener)
                {
                    _do();
                    _save();
                }
            });
            lock (_m_timers) _m_timers.Add(t);
            t.Change(Math.Max(0, (_second - _now) * 1000), Timeout.Infinite);
        }

        /// <summary>
        /// A recruit (003_006): type 1 takes the soldiers' costs (SoliderDoc) and runs in the barracks for the count over
        /// the kind's speed (timer notice 100_028), type 2 takes diamonds for that time and ends at once; at its end the
        /// soldiers join the city's (100_003, 100_027) and recruit tasks count them.
        /// </summary>
        void _recruit(Session _s, int _type, int _soldierId, int _count, long _buildingUid)
        {
            Player p = _s.player;
            JsonElement doc = _row("SoliderDoc", _soldierId);
            lock (_m_lock)
            {
                Building b = p.buildings.FirstOrDefault(x => x.uid == _buildingUid);
                if (null == b || b.recruitEnd > 0 || _count <= 0 || doc.ValueKind == JsonValueKind.Undefined) return;
                int seconds = (_count + doc.GetProperty("RecruitSpeed").GetInt32() - 1) / doc.GetProperty("RecruitSpeed").GetInt32();
                Dictionary<string, long> costs = new Dictionary<string, long>();
                if (2 == _type)
                {
                    costs["Diamond"] = Math.Max(1, (seconds + data.secondsPerDiamond - 1) / data.secondsPerDiamond);
                }
                else
                {
                    foreach (JsonElement c in doc.GetProperty("CruitCost").EnumerateArray())
                    {
                        string t = _row("Item", c.GetProperty("ItemType").GetInt32()).GetProperty("ItemType").GetString();
                        costs[t] = (costs.TryGetValue(t, out long v) ? v : 0) + (long)c.GetProperty("ItemNum").GetInt32() * _count;
                    }
                }
                if (!_pay(_s, costs)) return;
                b.recruitSoldier = _soldierId;
                b.recruitCount = _count;
                long end = b.recruitEnd = 2 == _type ? _now : _now + seconds;
                if (2 != _type) _send(_s, 100, 28, new Pack().putInt(1).putInt(2).putLong(b.uid).putLong(end));
                _at(end, () => _recruitDone(p, b, end));
            }
        }

        /// <summary>A recruit's end at its time _end (none if it has ended or its end has moved since).</summary>
        void _recruitDone(Player _p, Building _b, long _end)
        {
            List<Task> done = new List<Task>();
            lock (_m_lock)
            {
                if (_end != _b.recruitEnd) return;
                int have;
                _p.soldiers[_b.recruitSoldier] = (_p.soldiers.TryGetValue(_b.recruitSoldier, out have) ? have : 0) + _b.recruitCount;
                push(_p.uid, 100, 3, new Pack().putLong(_b.uid).putInt(_b.recruitSoldier).putInt(_b.recruitCount));
                push(_p.uid, 100, 27, _items(_p.soldiers));
                foreach (Task t in _p.mainLineTasks.Where(x => 0 == x.state))
                {
                    JsonElement row = _row("TaskListDoc", t.taskId);
                    if (row.ValueKind == JsonValueKind.Undefined || "RecruitSoldier" != row.GetProperty("TaskType").GetString()
                        || row.GetProperty("RequireList")[0].GetInt32() != _b.recruitSoldier) continue;
                    t.curValue += _b.recruitCount;
                    if (t.curValue >= row.GetProperty("RequireList")[1].GetInt32()) t.state = 1;
                    done.Add(t);
                }
                _b.recruitEnd = 0;
            }
            foreach (Task t in done) pushTask(_p.uid, t.taskId, t.curValue, t.state);
        }

        /// <summary>Prosperity bought back to its maximum (013_001) for the diamonds the missing points cost (General's ProsperityCostFix).</summary>
        void _restoreProsperity(Session _s)
        {
            Player p = _s.player;
            lock (_m_lock)
            {
                float cur = _prosperity(p);
                long cost = (long)Math.Ceiling((p.maxProsperity - cur) * _general("ProsperityCostFix"));
                if (cur < p.maxProsperity && _pay(_s, new Dictionary<string, long> { { "Diamond", cost } }))
                {
                    p.prosperity = p.maxProsperity;
                    p.prosperityTime = _now;
                }
                _send(_s, 100, 20, new Pack().putInt((int)_prosperity(p)).putInt(p.maxProsperity));
            }
        }

        static double _general(string _field)
        {
            return _table("General").GetProperty(_field).GetDouble();
        }

        /// <summary>
        /// An item used (006_001): it leaves the bag (100_006); a resource bundle (ResBundle) adds its resources (100_005);
        /// a speed-up (SpeedUp) brings the running recruit's end its Time nearer for each item (timer notice 100_028).
        /// </summary>
        void _useItem(Session _s, int _itemId, int _count)
        {
            Player p = _s.player;
            JsonElement bundle = _row("ResBundle", _itemId), speedUp = _row("SpeedUp", _itemId);
            lock (_m_lock)
            {
                int have;
                _count = Math.Min(_count, p.items.TryGetValue(_itemId, out have) ? have : 0);
                if (_count <= 0) return;
                if (0 == (p.items[_itemId] = have - _count)) p.items.Remove(_itemId);
                _send(_s, 100, 6, _items(new Dictionary<int, int> { { _itemId, _count } }));
                Building b = p.buildings.FirstOrDefault(x => x.recruitEnd > 0);
                if (speedUp.ValueKind != JsonValueKind.Undefined && null != b)
                {
                    long end = b.recruitEnd = Math.Max(_now, b.recruitEnd - (long)speedUp.GetProperty("Time").GetInt32() * _count);
                    _send(_s, 100, 28, new Pack().putInt(1).putInt(2).putLong(b.uid).putLong(end));
                    _at(end, () => _recruitDone(p, b, end));
                }
                if (bundle.ValueKind == JsonValueKind.Undefined) return;
                _addResource(_s, p, bundle.GetProperty("ItemType").GetString(), (long)bundle.GetProperty("Quantity").GetInt32() * _count);
            }
        }

        /// <summary>A rank's value of a player (007_004): power, prosperity or soldiers by the rank type asked.</summary>
        static long _rankValue(Player _p, int _type)
        {
            switch (_type)
            {
                case 2: return _p.maxProsperity;
                case 3: return _p.soldiers.Values.Sum();
                default: return _p.power;
            }
        }

        void _load()
        {
            if (string.IsNullOrEmpty(saveFile) || !File.Exists(saveFile)) return;
            Saved s = JsonSerializer.Deserialize<Saved>(File.ReadAllText(saveFile), _g_json);
            lock (_m_lock)
            {
                foreach (KeyValuePair<long, Player> p in s.players) _m_players[p.Key] = p.Value;
                monsters.AddRange(s.monsters);
                resourceTiles.AddRange(s.resourceTiles);
                if (null != s.guilds) guilds.AddRange(s.guilds);
                _m_worldStart = s.worldStart;
                _m_nextId = s.nextId;
            }
        }

        void _save()
        {
            if (string.IsNullOrEmpty(saveFile)) return;
            lock (_m_lock)
            {
                Saved s = new Saved { players = _m_players, monsters = monsters, resourceTiles = resourceTiles, guilds = guilds, worldStart = _m_worldStart, nextId = _m_nextId };
                Directory.CreateDirectory(Path.GetDirectoryName(saveFile));
                File.WriteAllText(saveFile, JsonSerializer.Serialize(s, _g_json));
            }
        }
    }
}
