using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The world cities: their table rows, the state the server sends, which guild holds them,
    /// and the checks and lookups the map windows make on them.
    /// </summary>
    public class WorldMapCityMgr : Singleton<WorldMapCityMgr>
    {
        public Dictionary<int, WorldCityInfo> WorldCityDic = new Dictionary<int, WorldCityInfo>();
        /// <summary>Village id to the city it belongs to.</summary>
        public Dictionary<int, int> belongCityDic = new Dictionary<int, int>();
        /// <summary>Guild id to the number of cities it holds, most first.</summary>
        public Dictionary<long, int> guildPowerDic = new Dictionary<long, int>();
        public Action reqCityListAction;
        public int curCityID;
        public int curGridID;

        /// <summary>A city from its table row (map init).</summary>
        public void SetData(GrandMapCity _city)
        {
            WorldCityInfo info;
            if (!WorldCityDic.TryGetValue(_city.Id, out info))
            {
                info = new WorldCityInfo();
                WorldCityDic[_city.Id] = info;
            }
            info.SetData(_city);
            if (_city.CityType == EnumCityType.village)
            {
                belongCityDic[_city.Id] = GrandMapAscriptionTable.GrandMapAscriptionsByKey(_city.Id).CountyId;
            }
        }

        public WorldMapCityMgr()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, _onCityInfo);
        }

        /// <summary>The owners of the cities around the view, as the world map load sends them.</summary>
        public void SetData(List<GC2GS_WorldCityBriefInfo> _cityList)
        {
            if (null == _cityList)
            {
                return;
            }
            foreach (GC2GS_WorldCityBriefInfo city in _cityList)
            {
                WorldCityInfo info;
                if (WorldCityDic.TryGetValue(city.getSid(), out info))
                {
                    info.SetData(city);
                }
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, null);
        }

        /// <summary>
        /// After city info is handled: the guilds are ranked by the cities they hold, and the one
        /// waiting reqCityListAction (the city list the mini map asked for) runs.
        /// </summary>
        private void _onCityInfo(object _obj)
        {
            Dictionary<long, int> power = new Dictionary<long, int>();
            foreach (WorldCityInfo info in WorldCityDic.Values)
            {
                if (info.ownGuildId != 0)
                {
                    int n;
                    power.TryGetValue(info.ownGuildId, out n);
                    power[info.ownGuildId] = n + 1;
                }
            }
            List<KeyValuePair<long, int>> order = new List<KeyValuePair<long, int>>(power);
            order.Sort((a, b) => b.Value.CompareTo(a.Value));
            guildPowerDic.Clear();
            foreach (KeyValuePair<long, int> pair in order)
            {
                guildPowerDic.Add(pair.Key, pair.Value);
            }
            if (null != reqCityListAction)
            {
                Action call = reqCityListAction;
                reqCityListAction = null;
                call();
            }
        }

        /// <summary>My teams garrisoned on a grid of a city, as marches.</summary>
        public List<MarchInfo> GetCallBackTeam(WorldCityInfo _city, int _gridId)
        {
            List<MarchInfo> list = new List<MarchInfo>();
            if (null == _city || _gridId < 1 || _gridId > _city.gridInfoList.Count)
            {
                return list;
            }
            long me = Singleton<CharacterMgr>.instance.PlayerId;
            foreach (GarrisonTeam team in _city.gridInfoList[_gridId - 1].playerTeamList)
            {
                if (team.sid != me)
                {
                    continue;
                }
                MarchInfo march = Singleton<WorldMapResource>.instance.GetMarchInfo(me, team.teamIndex);
                if (null != march)
                {
                    list.Add(march);
                }
            }
            return list;
        }

        /// <summary>Whether my guild may attack a city now; the reason shows as a tip when not.</summary>
        public bool CheckWorldCityAttack(WorldCityInfo _city)
        {
            string tip = null;
            if (Singleton<CharacterMgr>.instance.GuildId == 0)
            {
                tip = "WorldCityNoGuild";
            }
            else if (_city.ownGuildId != 0 && _city.ownGuildId == Singleton<CharacterMgr>.instance.GuildId)
            {
                tip = "WorldCityOwnGuild";
            }
            else if (_city.state != WorldCityState.Battle)
            {
                tip = "WorldCityNotBattle";
            }
            if (null != tip)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(tip));
                return false;
            }
            return true;
        }

        /// <summary>Whether a grid of a city still takes a team; a tip shows when it is full.</summary>
        public bool CheckWorldCityGarrison(WorldCityInfo _city, int _gridId)
        {
            if (null == _city || _gridId < 1 || _gridId > _city.gridInfoList.Count)
            {
                return false;
            }
            WorldCityGridInfo grid = _city.gridInfoList[_gridId - 1];
            if (grid.playerTeamNum > 0 && grid.playerTeamListNum >= grid.playerTeamNum)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("WorldCityGarrisonFull"));
                return false;
            }
            return true;
        }

        public string GetBelongGuildString(WorldCityInfo _city)
        {
            if (null == _city || _city.ownGuildId == 0)
            {
                return SLGLanguageSqlite.instance.GetLanguage("WorldCityNoOwner");
            }
            return StringUtil.StringBuild("[", _city.guildCode, "]", _city.guildName);
        }

        /// <summary>
        /// The first-damage ranking of a city as known (005_040 fills it when the server sends it):
        /// UPDATE_WORLDCITY_RANK goes out on the next frame, after the caller registered.
        /// </summary>
        public void ReqWorldCityRankList(int _sid)
        {
            curCityID = _sid;
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new GarvaFen.ALCommonActionMonoTask(delegate
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, null);
            }));
        }

        public Vector2 GetNearWorldCity()
        {
            return _nearest(c => true);
        }

        /// <summary>The nearest city at peace (visits are made to such cities).</summary>
        public Vector2 GetNearCanVisitWorldCity()
        {
            return _nearest(c => c.state == WorldCityState.Normal);
        }

        private Vector2 _nearest(Predicate<WorldCityInfo> _match)
        {
            Vector2 me = Singleton<CharacterMgr>.instance.Pos;
            Vector2 best = new Vector2(-1f, -1f);
            float bestDis = float.MaxValue;
            foreach (WorldCityInfo city in WorldCityDic.Values)
            {
                Vector2 pos = new Vector2(city.refData.PosX, city.refData.PosY);
                float dis = Vector2.Distance(me, pos);
                if (dis < bestDis && _match(city))
                {
                    bestDis = dis;
                    best = pos;
                }
            }
            return best;
        }
    }
}
