/*
 * Applies pending damage when a Wound component is added to a logic entity. It also applies heals
 * that arrive through the heal listener callback. For each wound, Execute finds the injured actor
 * and the attacker by instance id, and it may pass the damage on to a building piece's owner. It
 * then records damage statistics, lets shields absorb damage, clamps HP, lowers the HP limit,
 * marks deaths and fires the attacker's kill trigger. Once a wound or heal is handled, it is
 * removed from an actor entity, or its own carrier entity is queued for destruction. Initialize
 * registers the listeners on the battle entity, and TearDown removes them.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;
using TrueSync;


namespace SLGBattle
{
    public class WoundSystem : ReactiveSystem<LogicEntity>, ICleanupSystem, IHealListener, ITearDownSystem, IInitializeSystem, IBattleStateListener
    {
        private readonly LogicContext _logicContext;
        private readonly MetaContext _m_meta;
        private readonly Contexts _contexts;
        private string _logInfo;

        public WoundSystem(Contexts contexts) : base(contexts.logic)
        {
            _logicContext = contexts.logic;
            _m_meta = contexts.meta;
            _contexts = contexts;
            _logInfo = string.Empty;
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];

                var wound = entity.wound;

                var targetGuid = wound.InjuredInstanceId;

                var e = _logicContext.GetEntityWithActorInstanceInstanceId(targetGuid);
                // The attacker may already be gone, so attackEntity can be null. Every later use
                // checks for that.
                var attackEntity = _logicContext.GetEntityWithActorInstanceInstanceId(wound.AttackInstanceId);
                var attackActor = ActorTable.ActorsByKey(wound.AttackInRefID);
                // A wound is discarded without effect when the target is missing or already dead,
                // or when the attacker's table entry has type NORMAL.
                if (e == null 
                    || e.isActorDead 
                    || attackActor.ActorType == EnumActorType.NORMAL)
                {
                    DestroyWound(entity);
                    continue;
                }

                // A BUILDINGSPLIT piece passes its damage to the summoning owner if that owner
                // still exists and is alive. Otherwise the piece takes the damage itself.
                if (e.actorInstance.ActorRef.ActorType == EnumActorType.BUILDINGSPLIT)
                {
                    // The redirect looks the owner up through e's summoner component, which a
                    // BUILDINGSPLIT piece is expected to have.
                    var parentEntity = _logicContext.GetEntityWithActorInstanceInstanceId(e.summoner.OwnerId);
                    if (parentEntity != null && !parentEntity.isActorDead)
                    {
                        e = parentEntity;
                    }
                }
               
                ActorLvl attackActorLvl = ActorLvlTable.ActorLvlsByKey(wound.AttackInRefID);

                //统计技能实际伤害  TotalHeal:总治疗  TotalSkillDamage:总伤血   TotalBeHurt:总被伤
                if (_logicContext.hasSkillDamageAllInfo)
                {
                    var dicSkillDamageAllInfo = _logicContext.skillDamageAllInfo.DicSkillDamageAllInfo;
                    // This is true when the wound came from the attacker's current active skill.
                    // In that case CurSkillDamage is overwritten with this single wound's value
                    // rather than added to.
                    var CurrenSkill = attackEntity != null && wound.SkillID == attackEntity.actorInstance.Properties.ActiveSkillID;
                    // Statistics are recorded before shields reduce DamageValue, so they count the
                    // damage before absorption. They are keyed by the original injured id, even
                    // when the damage was passed on to an owner.
                    if (dicSkillDamageAllInfo.ContainsKey(wound.AttackInstanceId))
                    {
                        dicSkillDamageAllInfo[wound.AttackInstanceId].TotalSkillDamage += wound.DamageValue;
                        if (CurrenSkill)
                        {
                            dicSkillDamageAllInfo[wound.AttackInstanceId].CurSkillDamage = wound.DamageValue;
                        }
                    }
                    else
                    {
                        var _SkillDamageInfo = new SkillDamageInfo();
                        _SkillDamageInfo.TotalSkillDamage = wound.DamageValue;
                        if (CurrenSkill)
                        {
                            _SkillDamageInfo.CurSkillDamage = wound.DamageValue;
                        }
                        dicSkillDamageAllInfo.Add(wound.AttackInstanceId, _SkillDamageInfo);
                    }
                    if (dicSkillDamageAllInfo.ContainsKey(wound.InjuredInstanceId))
                    {
                        dicSkillDamageAllInfo[wound.InjuredInstanceId].TotalBeHurt += wound.DamageValue;
                    }
                    else 
                    {
                        var _SkillDamageInfo = new SkillDamageInfo();
                        _SkillDamageInfo.TotalBeHurt = wound.DamageValue;
                        dicSkillDamageAllInfo.Add(wound.InjuredInstanceId, _SkillDamageInfo);
                    }
                }

                //盾判断
                bool b_Shield = false;
                // If the effect lists shield among its immune state types, b_Shield is set, the
                // shield loop below is skipped, and the full damage reaches HP.
                if (wound.EffectData.DmgFixImmuneStateTypeLength > 0) 
                {
                    for (int j = 0; j < wound.EffectData.DmgFixImmuneStateTypeLength; j++) 
                    {
                        if (wound.EffectData.DmgFixImmuneStateType(j) == EnumImmuneEffectType.shield)
                        {
                            b_Shield = true;
                            break;
                        }
                    }
                }
                if (e.hasShieldManage && e.shieldManage.ShieldInfoList.Count > 0 && b_Shield == false)
                {
                    // The loop walks from the last shield down, and each shield absorbs
                    // min(remaining damage, its value). For example, 100 damage against [30, 50]
                    // drains the 50 and then the 30, and 20 goes on to HP. Walking backwards means
                    // that removing index j leaves the lower indices unchanged.
                    for (int j = e.shieldManage.ShieldInfoList.Count - 1; j >= 0;j--) 
                    {
                        FP tempFPVale = TSMath.Min(wound.DamageValue, e.shieldManage.ShieldInfoList[j].ShieldVale);
                        wound.DamageValue -= tempFPVale;
                        e.shieldManage.ShieldInfoList[j].ShieldVale -= tempFPVale;
                        if (e.shieldManage.ShieldInfoList[j].ShieldVale <= FP.Zero)
                        {
                            _m_meta.service.I.SkillUtils.RemoveShield(e, j);
                        }
                        if (wound.DamageValue <= FP.Zero) 
                        {
                            break;
                        }
                    }
                }

                // The new HP is clamped to the range [0, max Hp]. For example, Hp 80 taking 100
                // damage gives 0.
                FP newHp = TSMath.Max(e.actorHp.Hp - wound.DamageValue, FP.Zero);
                newHp = TSMath.Min(newHp, e.actorInstance.Properties.Hp);

                // This is the HP actually lost, so overkill and any part absorbed by shields are
                // not counted. In the example above it is 80.
                FP trueDamageValue = TSMath.Max(e.actorHp.Hp - newHp , FP.Zero);

                if (e.hasHPLimit)
                {
                    float lostLessHpHertPercent = 1;
                    General general = GeneralTable.Instance;
                    // The limit drops by the non-wounded share of the real damage, truncated to an
                    // integer and never negative. For example, with WoundedSoldiersPercent 0.3 and
                    // 80 real damage, the result is (1-0.3)*80 = 56. OnHeal then caps healing at
                    // this lowered limit.
                    FP subLimit = TSMath.Max((FP)(int)(long)((FP)(lostLessHpHertPercent - general.WoundedSoldiersPercent) * trueDamageValue), (FP)0);
                    e.hPLimit.CurLimit -= subLimit;
                }
                // Hypnosis is cleared only when HP was actually lost, so a hit that is fully
                // absorbed leaves it in place.
                if (_m_meta.service.I.SkillUtils.IsHeroHypnosis(e) && trueDamageValue > 0)
                {
                    _m_meta.service.I.SkillUtils.CleandHypnosisStatus(_logicContext, e, EnumBuffEffectType.hypnosis);
                }

                e.ReplaceActorHp(newHp);

                // Reaching exactly zero marks the actor dead. The KILL trigger fires only when the
                // attacker is still alive and its level data names a non-zero skill.
                if (e.actorHp.Hp == 0)
                {
                    e.isActorDead = true;
                    
                    if (attackEntity != null && !attackEntity.isActorDead)
                    {
                        var skillId = attackEntity.actorInstance.ActorLvlRef.AttackGetAngerSkillId;
                        if (skillId != 0)
                        {
                            var skillRef = SkillLevelTable.SkillLevelsByKey(skillId);
                            _m_meta.service.I.SkillUtils.TriggerEffect(_contexts, EnumSkillTriggerType.KILL, skillRef, attackEntity, e);
                        }
                    }
                }
                
                DestroyWound(entity);
            }
        }

        private void DestroyWound(LogicEntity _e)
        {
            // When the wound sits on an actor entity, only the component is removed. A standalone
            // wound entity is queued for destruction instead.
            if (_e.hasActorInstance)
            {
                _e.RemoveWound();
            }
            else
            {
                _e.AddNeedDestroy(0);
            }
        }

        protected override bool Filter(LogicEntity entity)
        {
            // Every entity the collector gathers is processed. Execute itself decides when to
            // discard a wound.
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            // The system reacts only when a Wound component is added.
            return context.CreateCollector(LogicMatcher.Wound.Added());
        }

		public void Cleanup()
		{
		}

        public void OnHeal(LogicEntity entity,FP HealValue, int SkillID, uint AttackInstanceId, uint InjuredInstanceId, EWCGSpecialHurtTipType HurtTipType, bool IsCastSkill)
		{
            var targetEntity = _logicContext.GetEntityWithActorInstanceInstanceId(InjuredInstanceId);
            if (targetEntity != null && !targetEntity.isActorDead && targetEntity.hasActorHp && _m_meta.service.I.SkillUtils.IsHeroCanAddHp(targetEntity))
            {
                FP newHp = targetEntity.actorHp.Hp + HealValue;
                // Without an HP limit, the cap equals newHp, so healing is not capped at all. With
                // a limit, the result cannot exceed CurLimit.
                FP maxHp = !targetEntity.hasHPLimit ? newHp : targetEntity.hPLimit.CurLimit;
                FP finalHp = TSMath.Min(newHp, maxHp);

                //统计技能治疗量 TotalHeal:总治疗  TotalSkillDamage:总伤血   TotalBeHurt:总被伤
                if (_logicContext.hasSkillDamageAllInfo)
                {
                    // Only heals from a cast skill are counted, and they are recorded at the full
                    // HealValue even if the cap cut the actual gain.
                    if (IsCastSkill)
                    {
                        var dicSkillDamageAllInfo = _logicContext.skillDamageAllInfo.DicSkillDamageAllInfo;
                        if (dicSkillDamageAllInfo.ContainsKey(AttackInstanceId))
                        {
                            dicSkillDamageAllInfo[AttackInstanceId].TotalHeal += HealValue;
                        }
                        else
                        {
                            var _SkillDamageInfo = new SkillDamageInfo();
                            _SkillDamageInfo.TotalHeal = HealValue;
                            dicSkillDamageAllInfo.Add(AttackInstanceId, _SkillDamageInfo);
                        }
                    }
                }
                targetEntity.ReplaceActorHp(finalHp);
            }

            // The heal carrier is consumed in the same way as in DestroyWound, even when the
            // target could not be healed.
            if (entity.hasActorInstance)
            {
                entity.RemoveWound();
            }
            else
            {
                entity.AddNeedDestroy(0);
            }
        }

        public void TearDown()
        {
            // Unregisters the listeners that Initialize added to the battle entity.
            if (_logicContext.battleEntity.hasHealListener)
            {
                _logicContext.battleEntity.RemoveHealListener(this, true);
            }
            if (_logicContext.battleEntity.hasBattleState)
            {
                _logicContext.battleEntity.RemoveBattleStateListener(this, true);
            }
        }

        public void Initialize()
        {
            // Registration needs the battle entity to exist before this system is initialized.
            _logicContext.battleEntity.AddBattleStateListener(this);
            _logicContext.battleEntity.AddHealListener(this);
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
        }
    }
}
