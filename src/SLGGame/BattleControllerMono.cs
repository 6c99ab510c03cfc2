using SLGBattle;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The battle scene's controller: it makes the stage's battle (a level, a record, a guild or
    /// tutorial fight, a seignior city), runs its logic in fixed steps of TimeSystem.DefaultDeltaTime
    /// as game time passes and its view every frame, and runs a skipped battle to its end at once.
    /// It also holds the scene objects the battle view puts its actors and effects under.
    /// </summary>
    public class BattleControllerMono : SingletonMonoBehaviour<BattleControllerMono>
    {
        public Transform ActorViewRoot;
        public GarvaFen.ALResObjListContainer BattleActorPrefabListContainer = new GarvaFen.ALResObjListContainer();
        public GameObject SfxRootGo;
        public GameObject maskPlane;
        public GameObject goPlayerSkill;

        private BattleController _m_currentBattle;
        private WCGPreLoadMgr _m_preLoadMgr;
        private int _m_levelId;
        private float _m_stepTime;

        public BattleController CurrentBattle { get { return _m_currentBattle; } }

        public WCGPreLoadMgr PreLoadMgr
        {
            get
            {
                if (_m_preLoadMgr == null)
                {
                    _m_preLoadMgr = new WCGPreLoadMgr();
                }
                return _m_preLoadMgr;
            }
        }

        public int LevelId
        {
            get { return _m_levelId; }
            set { _m_levelId = value; }
        }

        public void CreateLevelBattle(int _levelId, int _teamId)
        {
            NewBattle().CreateLevelBattle(_levelId, _teamId, true, NewSeed());
        }

        public void CreateGuildBattle(int _myTeamId, int _enemyTeamId)
        {
            NewBattle().CreateGuildBattle(_myTeamId, _enemyTeamId, true, NewSeed());
        }

        public void CreateSeigniorBattle(int _myTeamId, CityMap _cityMap)
        {
            NewBattle().CreateSeigniorBattle(_myTeamId, _cityMap, true, NewSeed());
        }

        /// <summary>
        /// Replays a record; a null record leaves the current battle as it is.
        /// </summary>
        public void CreateBattleRecord(BattleRecord _record)
        {
            if (_record == null)
            {
                return;
            }
            NewBattle().CreateBattleReplay(_record);
        }

        /// <summary>
        /// Ends the current battle, when there is one (the battle stage does so as it quits).
        /// </summary>
        public void DestroyBattle()
        {
            if (_m_currentBattle != null)
            {
                _m_currentBattle.DestroyBattle();
                _m_currentBattle = null;
            }
        }

        private BattleController NewBattle()
        {
            DestroyBattle();
            _m_stepTime = 0;
            _m_currentBattle = new BattleController();
            return _m_currentBattle;
        }

        private static int NewSeed()
        {
            return System.Environment.TickCount & int.MaxValue;
        }

        protected virtual void Update()
        {
            if (_m_currentBattle == null || !_m_currentBattle.Contexts.logic.hasBattle)
            {
                return;
            }
            if (_m_currentBattle.IsSkip)
            {
                if (!_m_currentBattle.IsOver)
                {
                    _m_currentBattle.Update(true);
                }
                return;
            }
            float step = TimeSystem.DefaultDeltaTime.AsFloat();
            _m_stepTime += Time.deltaTime;
            bool stepped = false;
            while (_m_stepTime >= step)
            {
                _m_stepTime -= step;
                _m_currentBattle.Update(false);
                stepped = true;
            }
            if (!stepped)
            {
                _m_currentBattle.BattleViewUpdate(false);
            }
        }

        protected override void OnDestroy()
        {
            DestroyBattle();
            base.OnDestroy();
        }
    }
}
