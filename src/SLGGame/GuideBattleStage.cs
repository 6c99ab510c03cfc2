/*
 * Stage for the tutorial battle: on entering it runs the base enter logic, has the battle
 * controller build a battle from the tutorial ally and enemy teams in the general table, then
 * preloads general and player-skill sfx; quitting only defers to the base class.
 */
using DG.Tweening;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GuideBattleStage : _ASLGStageBattle
    {
        public override SLGStageType stageType { get { return SLGStageType.GUIDE; } }

        public GuideBattleStage()
        {
        }

        private void StartBattle()
        {
            BattleControllerMono mono = SingletonMonoBehaviour<BattleControllerMono>.Instance; 
            // The constructor takes no arguments; both teams come from the general table.
            mono.CreateGuildBattle(RefData.GeneralTable.Instance.TutorialAllyTeam,
                RefData.GeneralTable.Instance.TutorialEnemyTeam);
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
    }
}
