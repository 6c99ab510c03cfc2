/*
 * Stage for a level battle picked by stage and team ID: entering runs the base enter logic,
 * records the stage ID as the controller's LevelId, creates the level battle, starts the PvE
 * background music and preloads general and player-skill sfx. Unlike the other stages here it does
 * not override stageType.
 */
using DG.Tweening;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class NewBattleStage : _ASLGStageBattle
    {
        private int _m_teamID;
        private int _m_stageID;

        public NewBattleStage(int _stageID, int _teamID)
        {
            _m_teamID = _teamID;
            _m_stageID = _stageID;
        }

        private void StartBattle()
        {
            // LevelId is set before CreateLevelBattle, so it already holds this stage when the
            // battle is built.
            SingletonMonoBehaviour<BattleControllerMono>.Instance.LevelId = _m_stageID;
            SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateLevelBattle(_m_stageID, _m_teamID);
        }

        protected override void _onEnterStage()
        {
            base._onEnterStage();
            StartBattle();
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMPvE);
            SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PreLoadGeneralSfx();
            SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PreLoadAllPlayerSkillSfx();
        }

        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }
}
