/*
 * Stage for a battle on a city map with a chosen team: the constructor stores both and at once
 * gives the level manager the map's ID, and entering the stage runs the base enter logic, creates
 * the seignior battle from the team and map, and preloads general and player-skill sfx.
 */
using DG.Tweening;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class SeigniorBattleStage : _ASLGStageBattle
    {
        public override SLGStageType stageType { get { return SLGStageType.SEIGNIOR; } }

        public SeigniorBattleStage(int _teamID, RefData.CityMap _cityMap)
        {
            _m_TeamID = _teamID;
            _m_CityMap = _cityMap;
            // The map ID is registered at construction, before the stage is entered, and reading
            // _cityMap.Id here makes a null map throw in the constructor.
            Singleton<LevelMgr>.instance.SetSeigniorMapID(_cityMap.Id);
        }

        private void StartBattle()
        {
            SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateSeigniorBattle(_m_TeamID, _m_CityMap);
        }

        protected override void _onEnterStage()
        {
            base._onEnterStage();
            StartBattle();
            SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PreLoadGeneralSfx();
            SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PreLoadAllPlayerSkillSfx();
        }

        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }

        private int _m_TeamID;

        private RefData.CityMap _m_CityMap;
    }
}
