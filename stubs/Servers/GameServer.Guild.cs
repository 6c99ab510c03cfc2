// Stand-in for the game server's guilds (see GameServer.cs; the server is not rebuilt): the guilds it keeps and its
// answers to the guild requests (main order 10) and the guild ranking (007_005), sent through the client's own messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Servers
{
    public partial class GameServer
    {
        public partial class Player
        {
            public long guildId, lastOnline;
            /// <summary>The job in the guild (0 president .. 4 member); today (server days) and what was done of it.</summary>
            public int guildJob, day, donateTimes;
            /// <summary>Reward steps of the guild's daily goals taken today, by goal.</summary>
            public Dictionary<int, int> goalSteps = new Dictionary<int, int>();
        }

        /// <summary>
        /// A guild: its members (their jobs in Player.guildJob), who asked to join, and what its members did today
        /// (the daily goals' progress: donations, prosperity gained).
        /// </summary>
        public class Guild
        {
            public long id;
            public string name, code, flag, externalAnn = string.Empty, internalAnn = string.Empty;
            public int language, level = 1, prosperity, applyMode, day, donations, dayProsperity;
            public List<long> members = new List<long>(), applicants = new List<long>();
        }

        public List<Guild> guilds = new List<Guild>();

        /// <summary>The guild ranking of a type: cities held (4, none in the stand-in) or prosperity (5), the highest first.</summary>
        void _sendGuildRank(Session _s, int _type)
        {
            List<Guild> all;
            lock (_m_lock) all = guilds.OrderByDescending(g => 5 == _type ? g.prosperity : 0).ThenBy(g => g.id).ToList();
            Pack pk = new Pack().putInt(_type).putInt(all.FindIndex(g => g.id == _s.player.guildId) + 1).putInt(all.Count);
            for (int i = 0; i < all.Count; i++)
            {
                pk.putLong(all[i].id).putString(all[i].code).putString(all[i].name).putString(all[i].flag).putInt(all[i].level).putLong(5 == _type ? all[i].prosperity : 0).putInt(i + 1);
            }
            _send(_s, 7, 5, pk);
        }

        /// <summary>The guild requests (main order 10), under the server's lock; result codes are the client's GuildResEnum.</summary>
        void _answerGuild(Session _s, Player _p, byte _sub, Reader _r)
        {
            Guild g = guilds.FirstOrDefault(x => x.id == _p.guildId);
            int today = (int)((_now + timezone * 3600L) / 86400);
            if (_p.day != today)
            {
                _p.day = today;
                _p.donateTimes = 0;
                _p.goalSteps.Clear();
            }
            if (null != g && g.day != today)
            {
                g.day = today;
                g.donations = g.dayProsperity = 0;
            }
            switch (_sub)
            {
                case 1:
                {
                    // No answer carries a refusal: the client waits for its guild (040).
                    string name = _r.getString(), code = _r.getString(), flag = _r.getString();
                    int lang = _r.getInt();
                    if (null != g || guilds.Any(x => x.name == name || x.code == code)) break;
                    g = new Guild { id = guilds.Count == 0 ? 1 : guilds.Max(x => x.id) + 1, name = name, code = code, flag = flag, language = lang, day = today };
                    guilds.Add(g);
                    _join(_s, _p, g, 0);
                    foreach (long uid in _online())
                    {
                        pushMarquee(uid, 0, _p.name + " founded the guild [" + code + "]" + name);
                    }
                    break;
                }
                case 2:
                {
                    // A page of 20 from an offset; "GuildLanguage_0" is any language.
                    int page = _r.getInt();
                    string name = _r.getString(), lang = _r.getString();
                    bool onlyFree = 0 != _r.getByte();
                    List<Guild> found = guilds.Where(x => x.name.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0 && (lang == "GuildLanguage_0" || lang == "GuildLanguage_" + x.language)
                        && (!onlyFree || 0 == x.applyMode)).Skip(page).Take(20).ToList();
                    Pack pk = new Pack().putInt(0).putInt(page).putInt(found.Count);
                    foreach (Guild x in found) _guildInfo(pk, x).putLong(x.members.Sum(m => player(m).power)).putInt(0).putBool(x.applicants.Contains(_p.uid));
                    _send(_s, 10, 2, pk);
                    break;
                }
                case 3:
                {
                    long id = _r.getLong();
                    Guild to = guilds.FirstOrDefault(x => x.id == id);
                    int code = null != g ? 3 : null == to ? 12 : to.members.Count >= _row("GuildLevel", to.level).GetProperty("Member").GetInt32() ? 16 : 0;
                    // A guild that takes all takes the player in (the guild comes, 040); else the application waits for its leaders.
                    if (0 == code && 0 == to.applyMode)
                    {
                        _join(_s, _p, to, 4);
                        break;
                    }
                    _send(_s, 10, 3, new Pack().putInt(code).putLong(id));
                    if (0 != code) break;
                    if (!to.applicants.Contains(_p.uid)) to.applicants.Add(_p.uid);
                    foreach (long uid in to.members) if (player(uid).guildJob <= 1) push(uid, 10, 28, new Pack().putInt(0).putLong(_p.uid).putString(_p.name).putInt(_p.level).putInt(_p.icon).putLong(_p.power));
                    break;
                }
                case 10:
                {
                    Pack pk = new Pack().putInt(null == g ? 1 : 0);
                    List<Player> members = null == g ? new List<Player>() : g.members.Select(player).OrderBy(m => m.guildJob).ThenByDescending(m => m.power).ToList();
                    pk.putInt(members.Count);
                    foreach (Player m in members) _member(pk, m);
                    _send(_s, 10, 10, pk);
                    break;
                }
                case 32:
                {
                    // A member leaves by a leader's hand: every member hears it, the one who left too.
                    Player o = player(_r.getLong());
                    int code = null == g || o.guildId != g.id ? 1 : _p.guildJob < o.guildJob && _p.guildJob <= 1 ? 0 : 2;
                    if (0 != code)
                    {
                        _send(_s, 10, 32, new Pack().putInt(code).putLong(o.uid));
                        break;
                    }
                    foreach (long uid in g.members) push(uid, 10, 32, new Pack().putInt(0).putLong(o.uid));
                    g.members.Remove(o.uid);
                    o.guildId = 0;
                    push(o.uid, 100, 16, new Pack().putLong(0).putString(string.Empty).putString(string.Empty));
                    break;
                }
                case 38:
                    pushGuildHelpDone(_p.uid, null == g ? 1 : 0);
                    break;
                case 54:
                {
                    // A donation of the table's row, once a day: its cost (item 2 gold, 1 diamonds) taken, the guild's
                    // prosperity raised.
                    JsonElement row = _row("GuildDonate", _r.getInt());
                    JsonElement cost = row.GetProperty("DonateCost")[0];
                    string res = 2 == cost.GetProperty("ItemId").GetInt32() ? "Gold" : "Diamond";
                    int num = cost.GetProperty("ItemNum").GetInt32();
                    long have;
                    _p.resources.TryGetValue(res, out have);
                    int code = null == g ? 1 : _p.donateTimes > 0 ? 20 : have < num ? ("Gold" == res ? 21 : 9) : 0;
                    _send(_s, 10, 54, new Pack().putInt(code));
                    if (0 != code) break;
                    _addResource(_s, _p, res, -num);
                    _p.donateTimes++;
                    int liveness = row.GetProperty("GuildLiveness").GetInt32();
                    g.prosperity += liveness;
                    g.dayProsperity += liveness;
                    g.donations++;
                    _send(_s, 100, 24, new Pack().putInt(1).putInt(_p.donateTimes));
                    foreach (long uid in g.members) push(uid, 10, 51, new Pack().putInt(0).putInt(g.prosperity));
                    break;
                }
                case 61:
                case 62:
                {
                    // The goals as they stand (61); taking (62) gives every reached step not yet taken.
                    Pack pk = new Pack().putInt(null == g ? 1 : 0).putInt(null == g ? 0 : data.guildGoals.Length);
                    int taken = 0;
                    for (int i = 0; null != g && i < data.guildGoals.Length; i++)
                    {
                        long progress = 0 == i ? g.donations : g.dayProsperity;
                        int reached = data.guildGoals[i].Count(t => progress >= t), steps;
                        _p.goalSteps.TryGetValue(i + 1, out steps);
                        if (62 == _sub)
                        {
                            taken += reached - steps;
                            _p.goalSteps[i + 1] = steps = reached;
                        }
                        pk.putInt(i + 1).putLong(progress).putInt(data.guildGoals[i].Length);
                        foreach (long t in data.guildGoals[i]) pk.putLong(t);
                        pk.putInt(data.guildGoals[i].Length);
                        for (int j = 0; j < data.guildGoals[i].Length; j++) pk.putInt(j < steps ? 2 : j < reached ? 1 : 0);
                    }
                    if (taken > 0) _addResource(_s, _p, "Diamond", taken * data.guildGoalDiamonds);
                    _send(_s, 10, 61, pk);
                    break;
                }
            }
        }

        /// <summary>The player joins the guild with a job: the guild and its id come to the player (040, 100_016), the others hear of the new member (025).</summary>
        void _join(Session _s, Player _p, Guild _g, int _job)
        {
            _g.applicants.Remove(_p.uid);
            _g.members.Add(_p.uid);
            _p.guildId = _g.id;
            _p.guildJob = _job;
            _sendGuild(_s, _p);
            foreach (long uid in _g.members) if (uid != _p.uid) push(uid, 10, 25, _member(new Pack().putInt(0), _p));
        }

        void _sendGuild(Session _s, Player _p)
        {
            Guild g;
            lock (_m_lock) g = guilds.FirstOrDefault(x => x.id == _p.guildId);
            if (null == g) return;
            // The player's own entry first, so the guild's windows know the player's job when they open.
            _send(_s, 10, 22, _member(new Pack().putInt(0), _p));
            _send(_s, 10, 40, _guildInfo(new Pack().putInt(0), g));
            _send(_s, 100, 16, new Pack().putLong(g.id).putString(g.code).putString(g.name));
        }

        /// <summary>Adds to (or takes from) a currency and tells the player (100_005).</summary>
        void _addResource(Session _s, Player _p, string _name, long _add)
        {
            long have;
            _p.resources.TryGetValue(_name, out have);
            _p.resources[_name] = have + _add;
            _send(_s, 100, 5, _resources(_p, new[] { _name }));
        }

        static Pack _guildInfo(Pack _pk, Guild _g)
        {
            return _pk.putLong(_g.id).putString(_g.name).putString(_g.code).putInt(_g.level).putInt(_g.prosperity).putInt(_g.applyMode).putString(_g.flag)
                .putInt(_g.language).putInt(_g.members.Count).putString(_g.externalAnn).putString(_g.internalAnn);
        }

        Pack _member(Pack _pk, Player _m)
        {
            long last = isOnline(_m.uid) ? _now : _m.lastOnline;
            return _pk.putLong(_m.uid).putString(_m.name).putInt(_m.level).putInt(_m.icon).putLong(_m.power).putInt(_m.guildJob).putLong(last)
                .putInt(serverId).putInt(_m.cityX).putInt(_m.cityY);
        }
    }
}
