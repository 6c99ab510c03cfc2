using System;
using System.Collections.Generic;
using System.Linq;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// The player's teams: their heroes and troops, the soldiers kept back in the city, the
    /// marches the teams are on and which team guards the wall.
    /// </summary>
    public class BattleTeamMgr : Singleton<BattleTeamMgr>
    {
        private Dictionary<int, BattleTeamInfo> _m_dTeams = new Dictionary<int, BattleTeamInfo>();
        private List<MyMarchInfo> _m_lMyMarch = new List<MyMarchInfo>();
        /// <summary>Soldiers in the city by soldier (army level) id.</summary>
        private Dictionary<int, int> _m_dBackupSoldiers = new Dictionary<int, int>();

        /// <summary>Raised when a team's heroes or troops change.</summary>
        public Action<int> onTeamMemberChg;

        /// <summary>The two animations the soldier previews take turns to play, and how long each lasts.</summary>
        public List<SoilerExhibitionInfo> SoilerExhibitioninfo = new List<SoilerExhibitionInfo>
        {
            new SoilerExhibitionInfo(EWCGActorState.IDLE, EWCGAnimDirection.DOWN_RIGHT, 3f),
            new SoilerExhibitionInfo(EWCGActorState.ATTACK, EWCGAnimDirection.DOWN_RIGHT, 2f),
        };

        /// <summary>Fills the halos of a team from its heroes: each camp with two or more heroes gives the halo of that camp's id.</summary>
        public void GetTeamHaloList(ref List<int> _haloList, List<SLGBattle.HeroServerData> _heroList)
        {
            if (null == _haloList)
            {
                _haloList = new List<int>();
            }
            _haloList.Clear();
            Dictionary<int, int> camps = new Dictionary<int, int>();
            foreach (SLGBattle.HeroServerData hero in _heroList)
            {
                Actor actor = ActorTable.ActorsByKey(hero.HeroId);
                if (null == actor.ByteBuffer || actor.ActorCampType == EnumActorCampType.None)
                {
                    continue;
                }
                int camp = (int)actor.ActorCampType;
                int n;
                camps.TryGetValue(camp, out n);
                camps[camp] = n + 1;
                if (n + 1 == 2 && null != HaloDocTable.HaloDocsByKey(camp).ByteBuffer)
                {
                    _haloList.Add(camp);
                }
            }
        }

        public BattleTeamInfo GetBattleTeamInfo(int _teamId)
        {
            BattleTeamInfo info;
            if (!_m_dTeams.TryGetValue(_teamId, out info))
            {
                info = new BattleTeamInfo(_teamId);
                _m_dTeams[_teamId] = info;
            }
            return info;
        }

        /// <summary>Soldiers of a kind kept in the city.</summary>
        public int GetBackupSoldier(int _soliderId)
        {
            int n;
            _m_dBackupSoldiers.TryGetValue(_soliderId, out n);
            return n;
        }

        /// <summary>The team guarding the wall, -1 when none.</summary>
        public int GetGarrisonIndex()
        {
            foreach (BattleTeamInfo team in _m_dTeams.Values)
            {
                if (team.MarchingStatu == MarchingStatus.Garrison)
                {
                    return team.index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the player's march list from the marches the map knows, sets each team's
        /// state from it, then runs _callBack.
        /// </summary>
        public void RequestGetMyMarchList(Action _callBack)
        {
            long me = Singleton<CharacterMgr>.instance.PlayerId;
            Dictionary<int, MyMarchInfo> old = new Dictionary<int, MyMarchInfo>();
            foreach (MyMarchInfo m in _m_lMyMarch)
            {
                old[m.teamId] = m;
            }
            _m_lMyMarch.Clear();
            foreach (MarchInfo march in Singleton<WorldMapResource>.instance.GetPlayerAllMarch(me))
            {
                MyMarchInfo my;
                if (!old.TryGetValue(march.teamId, out my))
                {
                    my = new MyMarchInfo();
                    my.teamId = march.teamId;
                }
                my.marchInfo = march;
                _m_lMyMarch.Add(my);
                GetBattleTeamInfo(march.teamId).SetMarchingStatus((MarchingStatus)march.stageType);
            }
            if (null != _callBack)
            {
                _callBack();
            }
        }

        public List<MyMarchInfo> GetGetMyMarchList()
        {
            return _m_lMyMarch;
        }

        public MyMarchInfo GetMyMarchInfo(int _teamId)
        {
            MyMarchInfo info = _m_lMyMarch.Find(m => m.teamId == _teamId);
            if (null == info)
            {
                info = new MyMarchInfo();
                info.teamId = _teamId;
            }
            return info;
        }

        /// <summary>A team's march was sped up once more.</summary>
        public void SetMyMarchAcceleCount(int _teamId)
        {
            MyMarchInfo info = _m_lMyMarch.Find(m => m.teamId == _teamId);
            if (null != info && null != info.marchInfo)
            {
                info.marchInfo.acceleCount++;
            }
        }

        /// <summary>Swaps the heroes of slot _from and slot _to of a team.</summary>
        public void RequestTeamExchange(int _from, int _to, int _teamId)
        {
            // The protocol has no team request (no writer for teams), so the change stays in the client.
            List<TeamHeroInfo> heroes = GetBattleTeamInfo(_teamId).HeroList;
            if (_from < 0 || _to < 0 || _from >= heroes.Count || _to >= heroes.Count || _from == _to)
            {
                return;
            }
            TeamHeroInfo hero = heroes[_from];
            heroes[_from] = heroes[_to];
            heroes[_to] = hero;
            _teamChanged(_teamId);
        }

        /// <summary>Fills (or, with _fill false, empties) a team's heroes up to their troop caps from the city's soldiers.</summary>
        public void RequestTeamAutoAllocation(int _teamId, bool _fill, Action _callBack)
        {
            // The protocol has no team request (no writer for teams): the soldiers move in the client.
            BattleTeamInfo team = GetBattleTeamInfo(_teamId);
            team.IsAutoBattleArmy = _fill;
            foreach (TeamHeroInfo hero in team.HeroList)
            {
                if (hero.HeroID == 0)
                {
                    continue;
                }
                int have;
                _m_dBackupSoldiers.TryGetValue(hero.ArmyType, out have);
                int want = _fill ? Math.Max(0, HeroModule.BizHero.GetMaxTroops(hero.HeroID) - hero.ArmyQuanity) : -hero.ArmyQuanity;
                int move = _fill ? Math.Min(want, have) : want;
                hero.ArmyQuanity += move;
                _m_dBackupSoldiers[hero.ArmyType] = have - move;
            }
            _teamChanged(_teamId);
            if (null != _callBack)
            {
                _callBack();
            }
        }

        /// <summary>Sets the soldiers each hero of a team leads (actor, soldier type, count).</summary>
        public void RequestAutoSetActorSoldiers(int _teamId, List<GC2GS_ActorSoldierInfo> _list, Action _callBack)
        {
            // The protocol has no team request (no writer for teams): the soldiers are set in the client.
            BattleTeamInfo team = GetBattleTeamInfo(_teamId);
            foreach (GC2GS_ActorSoldierInfo info in _list)
            {
                TeamHeroInfo hero = team.HeroList.Find(h => h.HeroID == info.getActorId());
                if (null == hero)
                {
                    continue;
                }
                int have;
                _m_dBackupSoldiers.TryGetValue(info.getType(), out have);
                _m_dBackupSoldiers[info.getType()] = have - (info.getQuanity() - hero.ArmyQuanity);
                hero.ArmyType = info.getType();
                hero.ArmyQuanity = info.getQuanity();
            }
            _teamChanged(_teamId);
            if (null != _callBack)
            {
                _callBack();
            }
        }

        /// <summary>The server's count of the soldiers in the city.</summary>
        public void Recv_100_027_SoldierNoticeRes(GC2GS_100_027_SoldierNoticeRes _msg)
        {
            _m_dBackupSoldiers.Clear();
            foreach (GC2GS_SoldierInfo soldier in _msg.getSoldiers())
            {
                _m_dBackupSoldiers[soldier.getSoldierId()] = soldier.getCount();
            }
            if (null != onTeamMemberChg)
            {
                onTeamMemberChg(0);
            }
        }

        /// <summary>A team as the server holds it: a slot each (hero, soldier type, count); its halos follow its heroes.</summary>
        public void Recv_100_009_TeamInfoNoticeRes(GC2GS_100_009_TeamInfoNoticeRes _msg)
        {
            BattleTeamInfo team = GetBattleTeamInfo(_msg.getTeamId());
            List<SLGBattle.HeroServerData> heroes = new List<SLGBattle.HeroServerData>();
            List<GC2GS_ActorSoldierInfo> slots = _msg.getActorList();
            for (int i = 0; i < slots.Count && i < team.HeroList.Count; i++)
            {
                team.HeroList[i] = new TeamHeroInfo { HeroID = slots[i].getActorId(), ArmyType = slots[i].getType(), ArmyQuanity = slots[i].getQuanity() };
                heroes.Add(new SLGBattle.HeroServerData { HeroId = slots[i].getActorId() });
            }
            GetTeamHaloList(ref team.TeamHaloList, heroes);
            _teamChanged(team.index);
        }

        public int GetSingleArmyWeight(int _armyLevelId)
        {
            return ActorLvlTable.ActorLvlsByKey(_armyLevelId).SoldierWeight;
        }

        /// <summary>What a team can carry: its soldiers times their weight.</summary>
        public int GetTeamTotalWeight(int _teamId)
        {
            int weight = 0;
            foreach (TeamHeroInfo hero in GetBattleTeamInfo(_teamId).HeroList)
            {
                if (hero.HeroID != 0 && hero.ArmyQuanity > 0)
                {
                    weight += hero.ArmyQuanity * GetSingleArmyWeight(hero.ArmyType);
                }
            }
            return weight;
        }

        /// <summary>The soldiers a team leads, by soldier id.</summary>
        public void GetTeamCanUseArmy(int _teamId, ref Dictionary<int, int> _army)
        {
            _army.Clear();
            foreach (TeamHeroInfo hero in GetBattleTeamInfo(_teamId).HeroList)
            {
                if (hero.HeroID != 0 && hero.ArmyQuanity > 0)
                {
                    int n;
                    _army.TryGetValue(hero.ArmyType, out n);
                    _army[hero.ArmyType] = n + hero.ArmyQuanity;
                }
            }
        }

        /// <summary>The soldiers waiting in the city, by soldier id.</summary>
        public void GetALLBackupsCanUseArmy(ref Dictionary<int, int> _army)
        {
            _army.Clear();
            foreach (KeyValuePair<int, int> pair in _m_dBackupSoldiers)
            {
                _army[pair.Key] = pair.Value;
            }
        }

        /// <summary>A red dot: an idle team with a hero but no soldiers while soldiers wait in the city.</summary>
        public bool GetAllNormalTeamRedpoint()
        {
            bool backups = false;
            foreach (int n in _m_dBackupSoldiers.Values)
            {
                backups |= n > 0;
            }
            if (!backups)
            {
                return false;
            }
            foreach (BattleTeamInfo team in _m_dTeams.Values)
            {
                if (team.IsMarchingFree() && team.GetBattleTeamHeroCount() > 0 && !team.SearchHeroHasSoldier())
                {
                    return true;
                }
            }
            return false;
        }

        private void _teamChanged(int _teamId)
        {
            BattleTeamInfo team = GetBattleTeamInfo(_teamId);
            team.TotalTroops = team.HeroList.FindAll(h => h.HeroID != 0).Sum(h => h.ArmyQuanity);
            team.TotalWeight = GetTeamTotalWeight(_teamId);
            if (null != onTeamMemberChg)
            {
                onTeamMemberChg(_teamId);
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_REFRESHMYGARRISON, null);
        }
    }
}
