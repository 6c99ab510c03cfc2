/*
 * Keeps the client-side picture of one world city and its occupation grids, filled from static
 * table rows and from server messages. SetData(GrandMapCity) must run first: it stores refData,
 * builds Occupy*Occupy grids and creates the rank lists that the other updates read or fill. Full
 * server snapshots and non-battle state changes overwrite the city fields and then re-run Init on
 * each grid, so grids inherit the city's owner and level limits before any per-grid data is
 * applied. ChangeState also keeps GuildMgr's list of cities held by the player's guild in step
 * with ownership changes, and GetRemainTime turns the stored end time into a countdown.
 */
using GC2GS;
using GC2GS.p005_WorldCityOp;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace SLGGame
{
    /// <summary>
    /// Mutable city state; whenever level is assigned, refDataLevel is looked up again, so Hp, Army
    /// and PlayerTeam values follow the current level.
    /// </summary>
    public class WorldCityInfo
    {
        public int sid;
        /// <summary>
        /// Cast from the server's integer state; Battle switches grid updates to per-grid owners
        /// and remaining NPC counts.
        /// </summary>
        public WorldCityState state;
        public int level;
        public int exp;
        public long ownGuildId;
        public string guildCode;        
        public string guildName;
        public string flagInfo;
        public GrandMapCity refData;
        public GrandMapCityLevelInfo refDataLevel;
        /// <summary>
        /// Remaining wall durability, kept at 0 or above; set to the level's full Hp on default
        /// setup and on non-battle state changes.
        /// </summary>
        public int wallRemainDurable;
        /// <summary>
        /// Absolute client time when the current state ends, computed as client now plus the
        /// server's remaining seconds so it can be counted down locally.
        /// </summary>
        public DateTime stateEndTime;
        /// <summary>
        /// One entry per occupation grid in grid-id order, so grid id n sits at index n-1.
        /// </summary>
        public List<WorldCityGridInfo> gridInfoList;
        public long firstGuildId;
        public string firstGuildCode;
        public string firstGuildName;
        /// <summary>
        /// Set once a first-damage rank reply has been applied, even when that reply names no
        /// guild.
        /// </summary>
        public bool hasReq;
        public List<WorldCityRankInfo> wallTopList;
        public List<WorldCityRankInfo> killTopList;

        /// <summary>
        /// Applies a full city snapshot. It needs refData and gridInfoList from
        /// SetData(GrandMapCity), since the level lookup reads refData.CityType and grids are
        /// indexed here, not created.
        /// </summary>
        public void SetData(GC2GS_WorldCityInfo _cityInfo)
        {
            state = (WorldCityState)_cityInfo.getState();
            this.level = _cityInfo.getLevel();
            refDataLevel = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(
                TransitionUtil.GetGrandMapCityLevelInfoID(
                    refData.CityType, level));
            this.exp = _cityInfo.getExp();
            ownGuildId = _cityInfo.getOwnGuildId();
            guildCode = _cityInfo.getGuildCode();                        
            guildName = _cityInfo.getGuildName();
            // Durability is full Hp minus damage taken, floored at zero: Hp 1000 with 1200 damage
            // gives 0, with 300 damage gives 700.
            wallRemainDurable = Mathf.Max(0, refDataLevel.Hp - _cityInfo.getRampartsDamage());
            stateEndTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_cityInfo.getStateRemain());

            // Every grid is reset from the city first, so grids absent from the server list still
            // show the city owner and a full NPC count.
            for(int i =  0; i < gridInfoList.Count; i++)
            {
                gridInfoList[i].Init(i + 1, this);
            }

            for(int i =  0; i < _cityInfo.getGridInfoList().Count; i++)
            {
                // Server grid indexes are 1-based: index 3 updates gridInfoList[2]. An index
                // outside 1 to the grid count throws.
                WorldCityGridInfo grid = gridInfoList[_cityInfo.getGridInfoList()[i].getGridIndex() - 1];
                grid.SetData(_cityInfo.getGridInfoList()[i]);
            }
        }

        /// <summary>
        /// Applies the short form of city data: only level, owner and flag change; state, wall, end
        /// time and grids keep their previous values.
        /// </summary>
        public void SetData(GC2GS_WorldCityBriefInfo _cityInfo)
        {
            this.level = _cityInfo.getLevel();
            refDataLevel = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(
                TransitionUtil.GetGrandMapCityLevelInfoID(
                    refData.CityType, level));
            ownGuildId = _cityInfo.getGuildId();
            guildCode = _cityInfo.getGuildCode();                        
            guildName = _cityInfo.getGuildName();            
            flagInfo = _cityInfo.getFlagInfo();
        }

        /// <summary>
        /// Builds the default city from its table row: Normal state at the default level, no owner,
        /// full wall, and Occupy squared grids, so Occupy 3 gives grid ids 1 to 9.
        /// </summary>
        public void SetData(GrandMapCity _grandMapCity)
        {
            this.sid = _grandMapCity.Id;
            this.refData = _grandMapCity;

            state = WorldCityState.Normal;
            this.level = _grandMapCity.DefaultLevel;
            refDataLevel = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(
                TransitionUtil.GetGrandMapCityLevelInfoID(
                    refData.CityType, level));
            this.exp = 0;
            ownGuildId = 0;
            guildCode = String.Empty;
            guildName = String.Empty;
            wallRemainDurable = refDataLevel.Hp;
            stateEndTime = TimeUtil.GetCurrentTimeByClient();
            gridInfoList = new List<WorldCityGridInfo>();
            for(int i = 0; i < refData.Occupy * refData.Occupy; i++)
            {
                WorldCityGridInfo grid = new WorldCityGridInfo();
                grid.Init(i + 1, this);
                gridInfoList.Add(grid);
            }

            hasReq = false;
            wallTopList = new List<WorldCityRankInfo>();
            killTopList = new List<WorldCityRankInfo>();
        }

        /// <summary>
        /// Stores the first-capture guild and its damage rankings, then broadcasts
        /// UPDATE_WORLDCITY_RANK. A guild id of 0 stops right after hasReq is set, so nothing else
        /// is stored and no broadcast is sent.
        /// </summary>
        public void SetData(GC2GS_005_040_GetCityFirstDamageRankRes _info)
        {
            hasReq = true;
            if (_info.getGuildId() == 0)
            {
                return;
            }
            firstGuildId = _info.getGuildId();
            firstGuildCode = _info.getGuildCode();
            firstGuildName = _info.getGuildName();
            if (_info.getRampartRanks() != null)
            {
                // Entries are appended to the lists created in SetData(GrandMapCity); a null rank
                // list from the reply is skipped.
                for(int i = 0; i < _info.getRampartRanks().Count; i++)
                {
                    WorldCityRankInfo rank = new WorldCityRankInfo();
                    rank.rank = _info.getRampartRanks()[i].getRank();
                    rank.name = _info.getRampartRanks()[i].getPlayerName();
                    rank.value = _info.getRampartRanks()[i].getDamage();
                    wallTopList.Add(rank);
                }
            }
            if(_info.getNpcRanks() != null)
            {
                for(int i = 0; i < _info.getNpcRanks().Count; i++)
                {
                    WorldCityRankInfo rank = new WorldCityRankInfo();
                    rank.rank = _info.getNpcRanks()[i].getRank();
                    rank.name = _info.getNpcRanks()[i].getPlayerName();
                    rank.value = _info.getNpcRanks()[i].getDamage();
                    killTopList.Add(rank);
                }
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, null);
        }

        /// <summary>
        /// A negative remaining value is stored as 0; the value is not capped at the level's Hp.
        /// </summary>
        public void RefreshWallDurable(int _remain)
        {
            wallRemainDurable = Mathf.Max(0, _remain);
        }

        /// <summary>
        /// Applies a pushed state change. In Battle only the state and its end time move; any other
        /// state also carries the settled owner and level, so the wall is restored and the grids
        /// are re-initialized.
        /// </summary>
        public void ChangeState(GC2GS_005_029_CityStateNoticeRes _msg)
        {
            state = (WorldCityState)_msg.getState();
            stateEndTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_msg.getRemainSec());

            if(state != WorldCityState.Battle)
            {
                // The previous owner is kept so it can still be compared with the player's own
                // guild after the fields are overwritten.
                long ownId = ownGuildId;
                ownGuildId = _msg.getOwnGuildId();
                guildCode = _msg.getGuildCode();
                guildName = _msg.getGuildName();
                
                level = _msg.getCityLevel();
                // refDataLevel is looked up again for the new level, so this uses the new level's Hp.
                refDataLevel = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(
                    TransitionUtil.GetGrandMapCityLevelInfoID(
                        refData.CityType, level));
                wallRemainDurable = refDataLevel.Hp;

                // 我原本占领了城市，现在变成没
                if(ownId != 0 && ownId == CharacterMgr.instance.GuildId && ownGuildId != ownId)
                {
                    // The player's guild held the city and another owner now does, so the city id
                    // leaves the guild's occupied-city list.
                    if(GuildMgr.instance.guildOccupyCity.Contains(refData.Id))
                    {
                        GuildMgr.instance.guildOccupyCity.Remove(refData.Id);
                    }
                }
                else if(ownGuildId != 0 && 
                        (ownGuildId != 0 && ownId != CharacterMgr.instance.GuildId) && 
                        (ownGuildId == CharacterMgr.instance.GuildId && !GuildMgr.instance.guildOccupyCity.Contains(refData.Id)))
                {
                    // Reached when the new owner is the player's nonzero guild, the previous owner
                    // was not, and the id is not listed yet, which keeps the list free of
                    // duplicates.
                    GuildMgr.instance.guildOccupyCity.Add(refData.Id);
                }

                
                // Grids pick up the new owner and the new level's army and garrison limits.
                for(int i =  0; i < gridInfoList.Count; i++)
                {
                    gridInfoList[i].Init(i + 1, this);
                }
            }
        }

        /// <summary>
        /// Whole seconds left in the current state; returns 0 once the end time is reached or
        /// passed.
        /// </summary>
        public int GetRemainTime()
        {
            DateTime current = TimeUtil.GetCurrentTimeByClient();
            int sec = stateEndTime > current ? (int)TimeUtil.GetDeltaTimeInSeconds(stateEndTime, current) : 0;
            return sec;
        }
    }

    /// <summary>
    /// State of one occupation grid inside a city, with NPC and player garrison counts kept
    /// alongside their level limits.
    /// </summary>
    public class WorldCityGridInfo
    {
        public int gridId;
        public long ownGuildId;
        public string guildCode;        
        public string guildName;
        public List<NPCTeam> npcTeamList;
        public int npcTeamListNum;
        public int npcTeamNum;
        public List<GarrisonTeam> playerTeamList;
        public int playerTeamListNum;
        public int playerTeamNum;
        
        public WorldCityGridInfo()
        {
            npcTeamList = new List<NPCTeam>();
            playerTeamList = new List<GarrisonTeam>();
        }

        /// <summary>
        /// Resets the grid from its city: owner fields come from the city and both NPC fields take
        /// the level's Army value. The garrison list itself is kept, so playerTeamListNum reflects
        /// whatever it already holds.
        /// </summary>
        public void Init(int _gridId, WorldCityInfo _worldCityInfo)
        {
            gridId = _gridId;
            ownGuildId = _worldCityInfo.ownGuildId;
            guildCode = _worldCityInfo.guildCode;
            // An unowned grid shows the localized "none" text instead of a guild name.
            guildName = ownGuildId != 0 ? _worldCityInfo.guildName : SLGLanguageSqlite.instance.getLanguage("none");
            npcTeamNum = npcTeamListNum = _worldCityInfo.refDataLevel.Army;
            playerTeamListNum = playerTeamList.Count;
            // playerTeamNum is the level's garrison limit, while playerTeamListNum is the current
            // garrison count.
            playerTeamNum = _worldCityInfo.refDataLevel.PlayerTeam;
        }

        /// <summary>
        /// Light per-grid update carrying only index, owner and garrison count; names and the
        /// garrison list stay as they were.
        /// </summary>
        public void SetData(CG2GS_WorldCityGridGuildId _gridInfo)
        {
            gridId = _gridInfo.getGridIndex();
            ownGuildId = _gridInfo.getGuildId();
            playerTeamListNum = _gridInfo.getGarrrisonCount();
        }

        /// <summary>
        /// Applies a grid detail reply. During Battle the grid has its own owner and remaining NPC
        /// count; otherwise it mirrors the city owner and a full NPC count. In both cases the
        /// garrison list is rebuilt from the message.
        /// </summary>
        public void SetData(WorldCityInfo _worldCityInfo, GC2GS_005_026_GetCityGridInfoRes _msg)
        {
            if(_worldCityInfo.state == WorldCityState.Battle)
            {
                ownGuildId = _msg.getGuildId();
                guildName = ownGuildId != 0 ? _msg.getGuildName() : SLGLanguageSqlite.instance.getLanguage("none");
                guildCode = _msg.getGuildCode();
                
                npcTeamListNum = _msg.getNpcRemain();
            }
            else
            {
                ownGuildId = _worldCityInfo.ownGuildId;
                guildCode = _worldCityInfo.guildCode;                
                guildName = ownGuildId != 0 ? _worldCityInfo.guildName : SLGLanguageSqlite.instance.getLanguage("none");
                npcTeamNum = npcTeamListNum = _worldCityInfo.refDataLevel.Army;                
            }
            
            playerTeamListNum = _msg.getGarrisonList().Count;
            // Clearing first keeps teams from an earlier reply out of the rebuilt list.
            playerTeamList.Clear();
            for(int i = 0; i < _msg.getGarrisonList().Count; i++)
            {
                GarrisonTeam team = new GarrisonTeam();
                team.SetData(_msg.getGarrisonList()[i]);
                playerTeamList.Add(team);
            }            
        }

        /// <summary>
        /// Pushed grid change carrying only the owner and the garrison count.
        /// </summary>
        public void SetData(GC2GS_005_027_CityGridInfoNotice _msg)
        {
            ownGuildId = _msg.getOwnGuildId();
            playerTeamListNum = _msg.getGarrisonCount();
        }

        /// <summary>
        /// Sums team power; a null or empty list gives 0.
        /// </summary>
        public int GetNPCTeamPower()
        {
            int power = 0;
            if(npcTeamList != null)
            {
                for(int i = 0; i < npcTeamList.Count; i++)
                {
                    power += (npcTeamList[i].power);
                }
            }            
            return power;
        }

        /// <summary>
        /// Same summation over the player garrison teams, 0 when there are none.
        /// </summary>
        public int GetPlayerTeamPower()
        {
            int power = 0;
            if(playerTeamList != null)
            {
                for(int i = 0; i < playerTeamList.Count; i++)
                {
                    power += (playerTeamList[i].power);
                }
            }
            
            return power;
        }
    }

    public class NPCTeam
    { 
        public int sid;
        public int refId;
        public List<int> armyList;
        public int power;
    }

    public class GarrisonTeam
    {
        public long sid;
        public string name;
        public int teamIndex;
        public int power;

        /// <summary>
        /// Copies id, name and power from the server garrison record.
        /// </summary>
        public void SetData(GC2GS_WorldCityGridGarrisonUser _garrisonTeam)
        {
            sid = _garrisonTeam.getUid();
            name = _garrisonTeam.getName();
            power = _garrisonTeam.getPower();
        }
    }

    public class WorldCityRankInfo
    {
        public string name;
        public int value;
        public int rank;
    }

    public class WorldCityAwardInfo
    {
        public int totalTimes;
        public int remainTimes;
        public List<long> arrangeList;
        public List<WorldCityAwardPlayerInfo> playerList;
        public int rewardId;
    }

    public class WorldCityAwardPlayerInfo
    {
        public long uid;
        public string name;
        public string guildcode;

        public void SetData(GC2GS_WorldCityAward _info)
        {
            uid = _info.getUid();
            name = _info.getPlayerName();
            guildcode = _info.getGuildCode();
        }
    }
}
