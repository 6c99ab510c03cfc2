/*
 * Stage that replays a recorded battle: the constructor stores the BattleRecord, and entering the
 * stage runs the base enter logic, hands the record to the battle controller to rebuild the
 * battle, then preloads general and player-skill sfx.
 */
using DG.Tweening;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class ReplayBattleStage : _ASLGStageBattle
    {
        public override SLGStageType stageType { get { return SLGStageType.BATTLEREPLAY; } }

        public ReplayBattleStage(SLGBattle.BattleRecord _battleRecord)
        {
            _m_BattleRecord = _battleRecord;
        }

        private void StartBattle()
        {
            SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(_m_BattleRecord);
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

        /// <summary>
        /// Set once in the constructor and read only when the stage is entered.
        /// </summary>
        SLGBattle.BattleRecord _m_BattleRecord;
    }
}
