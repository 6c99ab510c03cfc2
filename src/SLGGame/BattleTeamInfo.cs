using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// One of the player's teams: its heroes and troops, halos and war skills, how much it
    /// carries and how fast it marches, and what it is doing on the world map.
    /// </summary>
    public class BattleTeamInfo
    {
        public int index;
        public List<TeamHeroInfo> HeroList = new List<TeamHeroInfo>();
        public List<int> TeamHaloList = new List<int>();
        public int WarSkillArrange1;
        public int WarSkillArrange2;
        public int OrdnanceID;
        public float MoveSpeed = 1f;
        public int TotalWeight;
        public int TotalTroops;
        public long FightingPower;
        public bool IsAutoBattleArmy;

        public MarchingStatus MarchingStatu { get; private set; }

        /// <summary>A team has one slot for each slot's attack type in the general table (empty slots have hero 0).</summary>
        public BattleTeamInfo(int _index)
        {
            index = _index;
            RefData.General general = RefData.GeneralTable.Instance;
            int slots = null == general.ByteBuffer ? 0 : general.HeroAttackTypeLength;
            for (int i = 0; i < slots; i++)
            {
                HeroList.Add(new TeamHeroInfo());
            }
        }

        public void SetMarchingStatus(MarchingStatus _status)
        {
            MarchingStatu = _status;
        }

        public int GetBattleTeamHeroCount()
        {
            return HeroList.FindAll(h => h.HeroID != 0).Count;
        }

        /// <summary>Whether a hero of the team leads soldiers.</summary>
        public bool SearchHeroHasSoldier()
        {
            return HeroList.Exists(h => h.HeroID != 0 && h.ArmyQuanity > 0);
        }

        /// <summary>Whether the team is home and idle.</summary>
        public bool IsMarchingFree()
        {
            return MarchingStatu == MarchingStatus.None || MarchingStatu == MarchingStatus.ArrivedHome;
        }

        public bool IsMarchingFreeExceptGarrison()
        {
            return IsMarchingFree() || MarchingStatu == MarchingStatus.Garrison;
        }

        /// <summary>A team out on the map cannot be changed.</summary>
        public bool IsMarchLock()
        {
            return !IsMarchingFreeExceptGarrison();
        }

        public int GetHeroIDIndex(int _heroId)
        {
            return HeroList.FindIndex(h => h.HeroID == _heroId);
        }

        /// <summary>The language key of the tip shown when a busy team is sent out, e.g. "TeamStatus_Marching".</summary>
        public string GetMarchingStatusTip()
        {
            return "TeamStatus_" + MarchingStatu;
        }

        public string GetMarchingStatusString()
        {
            return SLGLanguageSqlite.instance.GetLanguage("TeamStatusName_" + MarchingStatu);
        }
    }
}
