/*
 * Runs an arena stage from a battle record supplied in advance. The constructor only stores the
 * record. Entering the stage passes the record to the battle controller singleton, then preloads
 * the general effects and all player skill effects.
 */
using DG.Tweening;
using SLGBattle;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    // 【类定义（竞技场战斗场景）】
    public class ArenaBattleStage : _ASLGStageBattle
    {
        // 【字段/属性】
        SLGBattle.BattleRecord _m_BattleRecord = null;

        // 【成员方法】
        public ArenaBattleStage(SLGBattle.BattleRecord _battleRecord) : base()
        {
            _m_BattleRecord = _battleRecord;
        }


        void StartBattle()
        {
            SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(_m_BattleRecord);
        }


        // 获得关卡类型
        public override SLGStageType stageType
        {
            get
            {
                return SLGStageType.ARENA;
            }
        }


        // 进入关卡
        protected override void _onEnterStage()
        {
            base._onEnterStage();

            // The battle is created from the record after the base enter logic has run and before
            // any effect preloading starts.
            StartBattle();

            // 战斗准备
            SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PreLoadGeneralSfx();
            SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PreLoadAllPlayerSkillSfx();
        }

        // 退出关卡
        protected override void _onQuitStage()
        {
            base._onQuitStage();
        }
    }
}
