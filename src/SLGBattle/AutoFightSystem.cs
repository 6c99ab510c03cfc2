/*
 * Casts skills automatically while a battle is running. Each Execute pass can cast the active
 * skill of every attacker hero whose anger is full. When their switches are open, it can also cast
 * the two attacker and the two defender global skills. Initialize registers the system as a
 * listener on the battle entity. Battle-state changes turn auto fight on when a battle starts, but
 * only if the battle has no view, and off when it ends. Entering the prepare phase closes the
 * skill-release switch, which stops Execute while the switch stays closed.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;

namespace SLGBattle
{
    // 自动战斗逻辑
    public class AutoFightSystem : IExecuteSystem, IInitializeSystem, ITearDownSystem, IBattleStateListener, IPrepareStateListener
    {
        /// <summary>
        /// Shared entity contexts; every method reads the logic and meta contexts through this
        /// field.
        /// </summary>
        Contexts _m_Contexts;

        public AutoFightSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
        }

        /// <summary>
        /// Reassigned from the hero index on every auto-fight pass; it carries nothing between
        /// frames.
        /// </summary>
        HashSet<LogicEntity> _m_AttackerEntitys;

        public void Execute()
        {
            // If any of these three guards trips, the frame ends before anything is cast. A paused
            // or finished battle, a city-wall defence or a closed skill switch therefore blocks
            // attacker and defender casts alike.
            if (_m_Contexts.logic.battleState.BattleState != BattleState.Doing)
                return;

            // 防守城墙战斗，取消自动战斗
            if (_m_Contexts.logic.hasCityWall)
                return;

            if (!_m_Contexts.logic.skillReleaseSwitch.IsCanCastSkill)
                return; //新手引导时期暂停自动战斗

            // Attacker casts need auto fight on and the prepare phase off. The defender global
            // skills further down only need the prepare phase off, so they are attempted even when
            // auto fight is off.
            if ((_m_Contexts.logic.autoFight.IsAutoFight) && !_m_Contexts.logic.prepareState.IsPrepare)
            {
                _m_AttackerEntitys = _m_Contexts.logic.GetEntitiesWithActorType(EnumActorType.HERO);
                foreach (var _entity in _m_AttackerEntitys)
                {
                    //施放主动技能
                    if (_entity.actorInstance.Comp == Comp.Attacker)
                    {
                        // A hero is cast only once its Sp reaches the table maximum. While that
                        // holds, a cast request goes out every frame until Sp drops below it.
                        if (_entity.actorSp.Sp >= GeneralTable.Instance.HeroAngerMaxValue)
                        {
                            _m_Contexts.meta.service.I.inputService.OnCastHeroSkill(_entity.actorInstance.InstanceId);
                        }
                    }
                }
                if (_m_Contexts.logic.attackerGSSwitch.IsAttackerGSOpen)
                {
                    // 释放雨天第一个全局技能
                    CastPlaySkill(_m_Contexts.logic.playerSkillMessage.Attacker.SkillInfo1);
                    // 释放雨天第二个全局技能
                    CastPlaySkill(_m_Contexts.logic.playerSkillMessage.Attacker.SkillInfo2);
                }
            }

            if (_m_Contexts.logic.prepareState.IsPrepare == false && _m_Contexts.logic.defenderGSSwitch.IsDefenderGSOpen)
            {
                // 释放土地第一个全局技能
                CastDefenderPlaySkill(_m_Contexts.logic.playerSkillMessage.Defender.SkillInfo1);
                // 释放土地第二个全局技能
                CastDefenderPlaySkill(_m_Contexts.logic.playerSkillMessage.Defender.SkillInfo2);
            }
        }

        /// <summary>
        /// 使用土地技能
        /// </summary>
        /// <param name="_skillInfo"></param>
        private void CastDefenderPlaySkill(PlayerSkillInfo _skillInfo)
        {
            // Unlike the attacker path, this path marks IsRelease itself before calling the
            // release directly instead of going through the input service.
            if (_m_Contexts.meta.service.I.SkillUtils.IsCanReleaseGlobalSkill(_m_Contexts.logic, Comp.Defender,
                    _skillInfo))
            {
                _skillInfo.IsRelease = true;
                _m_Contexts.meta.service.I.SkillUtils.ReleaseGlobalSkill(_m_Contexts, Comp.Defender, _skillInfo);
            }
        }

        /// <summary>
        /// 使用天空技能
        /// </summary>
        /// <param name="_skillInfo"></param>
        private void CastPlaySkill(PlayerSkillInfo _skillInfo)
        {
            // Attacker global skills are requested through the input service, like hero casts;
            // IsRelease is not set here.
            if (_m_Contexts.meta.service.I.SkillUtils.IsCanReleaseGlobalSkill(_m_Contexts.logic, Comp.Attacker,
                    _skillInfo))
            {
                _m_Contexts.meta.service.I.inputService.OnCastPlaySkill(Comp.Attacker, _skillInfo);
            }
        }

        #region IAutoFightSystem

        public void Initialize()
        {
            _m_Contexts.logic.battleEntity.AddBattleStateListener(this);
            _m_Contexts.logic.battleEntity.AddPrepareStateListener(this);
        }

        public void TearDown()
        {
            if (_m_Contexts.logic.battleEntity.hasBattleState)
                _m_Contexts.logic.battleEntity.RemoveBattleStateListener();
            if (_m_Contexts.logic.battleEntity.hasPrepareStateListener)
                _m_Contexts.logic.battleEntity.RemovePrepareStateListener();
        }

        #endregion

        #region IBattleStateListener

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            switch (BattleState)
            {
                case BattleState.Doing:
                    // Auto fight follows the absence of a view: HasView false sets IsAutoFight
                    // true, and a battle with a view gets false.
                    _m_Contexts.logic.ReplaceAutoFight(_m_Contexts.logic.battle.HasView == false);
                    break;
                case BattleState.Over:
                    _m_Contexts.logic.ReplaceAutoFight(false);
                    break;
            }
        }

        #endregion

        #region IPrepareStateListener

        public void OnPrepareState(LogicEntity entity, bool IsPrepare)
        {
            // Only entering prepare has an effect here: it closes the switch that the third guard
            // in Execute checks. A false value changes nothing.
            if (IsPrepare)
            {
                _m_Contexts.logic.ReplaceSkillReleaseSwitch(false);
            }
        }

        #endregion
    }
}
