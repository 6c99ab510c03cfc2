/*
 * Runs skills and effects for the battle logic. A global skill, skill trigger or bullet hit
 * resolves to effect IDs. Each effect picks its targets through relation, range and property
 * filters, then is either applied at once or stored on a delayed-effect entity. Applying an effect
 * rolls its probability per entry, then switches on the effect type: damage, percent-HP damage,
 * heal, buff add, SP change, purify, dispel or sfx. Buff dictionaries, SP, dot lists and shield
 * lists are changed in place. Notices, wounds, heals and skill records go out as new entities, and
 * all random choices come from the service's rand().
 */
using System;
using System.Collections.Generic;
using TrueSync;
using SLGBattle;
using SLGGame;
using SLGGame.RefData;
using Services;

namespace SLGBattle
{
    /// <summary>
    /// 战斗辅助类
    /// </summary>
    public class SkillUtils
    {
        /// <summary>
        /// 净化列表
        /// </summary>
        private List<long> _m_Tempbuff = new List<long>();

        /// <summary>
        /// 免疫列表
        /// </summary>
        private List<EnumBuffEffectType> _m_TempImmunity = new List<EnumBuffEffectType>();

        /// <summary>
        /// Effect列表
        /// </summary>
        private List<long> _m_lEffectList = new List<long>();

        /// <summary>
        /// 目标列表
        /// </summary>
        private List<uint> _m_TargetInstanceList = new List<uint>();

        /// <summary>
        /// 效果解析表
        /// </summary>
        private Dictionary<long, List<WCGEffectSerializeInfo>> _m_effectSerializeInfoDic = new Dictionary<long, List<WCGEffectSerializeInfo>>();

        /// <summary>
        /// 使用全局技能
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_comp"></param>
        /// <param name="_skillInfo"></param>
        /// <returns></returns>
        public bool ReleaseGlobalSkill(Contexts _contexts, Comp _comp, PlayerSkillInfo _skillInfo)
        {
            // Combines type and level into one table key, e.g. type 3 at level 5 gives 305. The
            // same key then indexes both SkillActiveEffectTable and AstrologyDocTable.
            int key = _skillInfo.SkillType * 100 + _skillInfo.SkillLvl;
            SkillActiveEffect skillActiveEffectRef = SkillActiveEffectTable.SkillActiveEffectsByKey(key);

            var heros = _contexts.logic.GetEntitiesWithActorType(EnumActorType.HERO);
            LogicEntity attacker = null;
            LogicEntity defender = null;

            // Picks one living hero per side. The attacker is the last living attacker hero seen.
            // The defender is the last living non-attacker hero standing on the current
            // battleground; non-attacker heroes elsewhere are ignored.
            foreach (var hero in heros)
            {
                if (hero.isActorDead) continue;
                if (hero.actorInstance.ActorRef.ActorType != EnumActorType.HERO) continue;
                else if (hero.actorInstance.Comp == Comp.Attacker)
                {
                    attacker = hero;
                }
                else if (hero.actorInstance.BattlegroundID == _contexts.logic.battleGroundState.CurBattleGround)//defender
                {
                    defender = hero;
                }
            }

            // Without both heroes the skill is not released and no release flag or time is
            // written, so the caller sees false and the side's state stays untouched.
            if (attacker == null || defender == null) return false;

            // The AstrologyDoc row for the same key supplies SfxPlayTime, which is stored as the
            // releasing side's in-release time.
            AstrologyDoc asc = AstrologyDocTable.AstrologyDocsByKey(key);
            // The releasing side's hero becomes the caster and the other side's hero the target.
            // Setting the side's in-release flag makes IsCanReleaseGlobalSkill refuse that side
            // while the flag stays set.
            if (_comp == Comp.Attacker)
            {
                _contexts.logic.fightGlobalSkill.IsAttackerGSkillInRelease = true;
                _contexts.logic.fightGlobalSkill.AttackerInReleaseTime = asc.SfxPlayTime;
                // The delay is passed in its raw table unit. The private EffectDealEffectList adds
                // each effect's own delay and only then scales the sum by 0.001.
                EffectDealEffectList(_contexts, attacker, defender, skillActiveEffectRef, (float)skillActiveEffectRef.ActiveEffectDelayTime, EWCGSpecialHurtTipType.Skill, false);
            }
            else
            {
                _contexts.logic.fightGlobalSkill.IsDefenderGSkillInRelease = true;
                _contexts.logic.fightGlobalSkill.DefenderInReleaseTime = asc.SfxPlayTime;
                EffectDealEffectList(_contexts, defender, attacker, skillActiveEffectRef, (float)skillActiveEffectRef.ActiveEffectDelayTime, EWCGSpecialHurtTipType.Skill, false);
            }
            return true;
        }

        /// <summary>
        /// 是否可以释放全局技能
        /// </summary>
        /// <param name="_logic"></param>
        /// <param name="_comp"></param>
        /// <param name="_skillInfo"></param>
        /// <returns></returns>
        public bool IsCanReleaseGlobalSkill(LogicContext _logic, Comp _comp, PlayerSkillInfo _skillInfo)
        {
            // A zero SkillType or a skill already marked released is rejected before any switch or
            // time is read.
            if ((int)_skillInfo.SkillType == 0 || _skillInfo.IsRelease) return false;

            bool IsSkillOpen;
            FP SkillOpenTime;
            bool IsInRelease;

            // Each side reads its own open switch, open time and in-release flag, so attacker and
            // defender global skills are gated independently of each other.
            if (Comp.Attacker == _comp)
            {
                IsSkillOpen = _logic.attackerGSSwitch.IsAttackerGSOpen;
                IsInRelease = _logic.fightGlobalSkill.IsAttackerGSkillInRelease;
                SkillOpenTime = _logic.attackerGSSwitch.AttackerOpenTime;
            }
            else
            {
                IsSkillOpen = _logic.defenderGSSwitch.IsDefenderGSOpen;
                IsInRelease = _logic.fightGlobalSkill.IsDefenderGSkillInRelease;
                SkillOpenTime = _logic.defenderGSSwitch.DefenderOpenTime;
            }

            // All three gates must pass: no release in progress for this side, the side's switch
            // open, and the shared cast switch allowing skills at all.
            if (IsInRelease || !IsSkillOpen || !_logic.skillReleaseSwitch.IsCanCastSkill) return false;

            // Cooldown counts from the side's open time, not from any previous cast. E.g. opened
            // at 10, now 25 and SkillCD 15 gives 15 >= 15, so the skill is ready; at 24 it would
            // not be.
            var delTime = _logic.time.Time - SkillOpenTime;
            if (delTime >= _skillInfo.SkillCD) { 
                return true;
            }

            return false;
        }
         
        /// <summary>
        /// 移动到目标点
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_beginID">单位id</param>
        /// <param name="_targetID">移动目标id</param>
        public void MoveToTarget(LogicContext _contexts, uint _beginID, uint _targetID, FP _keepDis)
        {
            // Expects an entity to exist for _beginID. NORMAL actors get the RVO move component;
            // every other actor type gets a direct move target. Both carry the keep distance.
            LogicEntity le = _contexts.GetEntityWithActorInstanceInstanceId(_beginID);
            if (le.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
                le.ReplaceRVOMove(_beginID, _targetID, _keepDis);
            else
                le.ReplaceMoveTarget(_beginID, _targetID, _keepDis);
        }

        /// <summary>
        /// 是否可以做用技能
        /// </summary>
        /// <param name="_stage"></param>
        /// <returns></returns>
        public bool IsActorStateNormal(ESLGActorState _stage)
        {
            // Only IDLE, MOVE and BIRTH count as normal. Every other state returns false.
            if (_stage == ESLGActorState.IDLE
            || _stage == ESLGActorState.MOVE
            || _stage == ESLGActorState.BIRTH)
                return true;

            return false;
        }

        #region buff效果
        /// <summary>
        /// 净化
        /// </summary>
        /// <param name="_actor"></param>
        public void PurifyBuff(LogicEntity _actor, LogicContext _logic, int _buffLvl, int _buffNum)
        {
            // Actors without a buff manager, or with no buffs, are left unchanged and create no
            // notices.
            if (_actor.hasBuffManage && _actor.buffManage.BuffDic.Count > 0)
            {
                _m_Tempbuff.Clear();
                _m_Tempbuff.AddRange(_actor.buffManage.BuffDic.Keys);

                int num = 0;

                // Walks the snapshot from the end and removes debuffs whose GroupLevel is strictly
                // below _buffLvl; a buff of equal level survives. _buffNum caps the removals and
                // -1 means no cap. E.g. _buffNum 2 with three qualifying debuffs removes the last
                // two in snapshot order. The cap is checked after a removal, so 0 still removes
                // one.
                for (int a = _m_Tempbuff.Count - 1; a >= 0; --a)
                {
                    Buff buff = BuffTable.BuffsByKey((int)_m_Tempbuff[a]);
                    if (buff.BuffAdditionType == EnumBuffAdditionType.DEBUFF && buff.GroupLevel < _buffLvl)
                    {
                        // Every removal is paired with a BuffDisappearNotice entity carrying the
                        // hero instance ID and the buff ID. The dictionary entry is dropped right
                        // after.
                        var le = _logic.CreateEntity();
                        le.AddBuffDisappearNotice(_actor.buffManage.HeroInstanceId, _m_Tempbuff[a]);
                        _actor.buffManage.BuffDic.Remove(_m_Tempbuff[a]);

                        ++num;
                        if (_buffNum != -1 && num >= _buffNum)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 驱散
        /// </summary>
        /// <param name="_actor"></param>
        public void DispelBuff(LogicEntity _actor, LogicContext _logic, int _buffLvl, int _buffNum)
        {
            // Works like PurifyBuff on beneficial buffs: same snapshot, strict level rule, -1 cap
            // meaning no cap, and same notices, but it matches BUFF instead of DEBUFF.
            if (_actor.hasBuffManage && _actor.buffManage.BuffDic.Count > 0)
            {
                _m_Tempbuff.Clear();
                _m_Tempbuff.AddRange(_actor.buffManage.BuffDic.Keys);

                int num = 0;
                for (int a = _m_Tempbuff.Count - 1; a >= 0; --a)
                {
                    Buff buff = BuffTable.BuffsByKey((int)_m_Tempbuff[a]);
                    if (buff.BuffAdditionType == EnumBuffAdditionType.BUFF && buff.GroupLevel < _buffLvl)
                    {
                        var le = _logic.CreateEntity();
                        le.AddBuffDisappearNotice(_actor.buffManage.HeroInstanceId, _m_Tempbuff[a]);
                        _actor.buffManage.BuffDic.Remove(_m_Tempbuff[a]);

                        ++num;
                        if (_buffNum != -1 && num >= _buffNum)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否有在指定的状态列表里面的buff
        /// </summary>
        /// <returns></returns>
        public bool IsHeroInCondition(LogicEntity _actor, List<EnumBuffEffectType> _typeList)
        {
            // Returns true at the first buff whose effect type is in _typeList. An empty list, an
            // actor without a buff manager, or an actor with no buffs yields false. Each buff
            // costs one table lookup plus a pass over the list.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    for (int i = 0; i < _typeList.Count; i++)
                    {
                        if (buff.BuffEffectType == _typeList[i])
                        {
                            isLock = true;          //如果有在锁定状态表中
                            return isLock;
                        }
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 判断是否有在指定的状态列表里面的buff
        /// </summary>
        /// <returns></returns>
        public bool IsHeroInCondition(LogicEntity _actor, EnumBuffEffectType _type)
        {
            // Single-type form of the list check. Each long buff key is narrowed to int for the
            // table lookup, as in every buff scan here.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);

                    if (buff.BuffEffectType == _type)
                    {
                        isLock = true;          //如果有在锁定状态表中
                        return isLock;
                    }

                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否附魔
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroEnchantment(LogicEntity _actor)
        {
            // Same scan with the type fixed to enchantment. False when the actor has no buff
            // manager.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.enchantment)
                    {
                        isLock = true;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否魅惑
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroHypnosis(LogicEntity _actor)
        {
            // Same scan fixed to hypnosis. The normal-attack, skill-attack and think checks below
            // also treat hypnosis as blocking.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.hypnosis)
                    {
                        isLock = true;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否无敌
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroInvincible(LogicEntity _actor)
        {
            // Same scan fixed to invincible. ADD_BUF uses it to refuse debuffs on invincible
            // targets, while damage goes through ImmunityDamage, where an effect can pierce
            // invincibility.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.invincible)
                    {
                        isLock = true;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否无法被作用（魔法免疫）
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroMagicimMunity(LogicEntity _actor)
        {
            // Same scan fixed to magicimmunity. ImmunityDamage checks this type for MAGIC hits
            // unless the effect lists it as pierced.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.magicimmunity)
                    {
                        isLock = true;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否无法被作用（物理免疫）
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroPhysicalimMunity(LogicEntity _actor)
        {
            // Same scan fixed to physicalimmunity. ImmunityDamage checks this type for PHYS hits
            // unless the effect lists it as pierced.
            bool isLock = false;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.physicalimmunity)
                    {
                        isLock = true;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }


        /// <summary>
        /// 是否可以设置HP
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroCanAddHp(LogicEntity _actor)
        {
            // The polarity is inverted here: the result starts true and turns false when any
            // forbidhealing buff is present, so true means HP may be added.
            bool isLock = true;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.forbidhealing)
                    {
                        isLock = false;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否可以设置SP
        /// </summary>
        /// <param name="_actor"></param>
        /// <returns></returns>
        public bool IsHeroCanAddSp(LogicEntity _actor)
        {
            // True unless a noanger buff is present. ADD_SP returns early on false, leaving SP
            // unchanged and sending no notice.
            bool isLock = true;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.noanger)
                    {
                        isLock = false;          //如果有在锁定状态表中
                        return isLock;
                    }
                }
            }
            return isLock;
        }


        /// <summary>
        /// 是否可普通攻击
        /// </summary>
        /// <returns></returns>
        public bool IsHeroCanNormalAttack(LogicEntity _actor)
        {
            // Frozen, stun, petrifaction, imprison or hypnosis blocks normal attacks. Silent and
            // enchantment do not, unlike the skill check below.
            bool isLock = true;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.frozen || buff.BuffEffectType == EnumBuffEffectType.stun || buff.BuffEffectType == EnumBuffEffectType.petrifaction || buff.BuffEffectType == EnumBuffEffectType.imprison || buff.BuffEffectType == EnumBuffEffectType.hypnosis)
                    {
                        isLock = false;          //如果有在锁定状态表中
                        break;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 是否可技能攻击
        /// </summary>
        /// <returns></returns>
        public bool IsHeroCanSkillAttack(LogicEntity _actor)
        {
            // Frozen, stun, petrifaction, silent, hypnosis or enchantment blocks skills. Imprison
            // is not in this set, so an imprisoned hero may still cast.
            bool isLock = true;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.frozen || buff.BuffEffectType == EnumBuffEffectType.stun || buff.BuffEffectType == EnumBuffEffectType.petrifaction || buff.BuffEffectType == EnumBuffEffectType.silent || buff.BuffEffectType == EnumBuffEffectType.hypnosis || buff.BuffEffectType == EnumBuffEffectType.enchantment)
                    {
                        isLock = false;          //如果有在锁定状态表中
                        break;
                    }
                }
            }
            return isLock;
        }
         
        /// <summary>
        /// 是否可前进
        /// </summary>
        /// <returns></returns>
        public bool IsHeroStatusCanThink(LogicEntity _actor)
        {
            // Frozen, stun, petrifaction and hypnosis stop the actor from thinking. Imprison,
            // silent and enchantment leave it free to act.
            bool isLock = true;
            if (_actor.hasBuffManage)
            {
                foreach (var tpl in _actor.buffManage.BuffDic)
                {
                    Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                    if (buff.BuffEffectType == EnumBuffEffectType.frozen || buff.BuffEffectType == EnumBuffEffectType.stun || buff.BuffEffectType == EnumBuffEffectType.petrifaction || buff.BuffEffectType == EnumBuffEffectType.hypnosis)
                    {
                        isLock = false;          //如果有在锁定状态表中
                        break;
                    }
                }
            }
            return isLock;
        }

        /// <summary>
        /// 消除状态
        /// </summary>
        /// <param name="_actor">角色</param>
        /// <param name="_status">消除的状态</param>
        public void CleandHypnosisStatus(LogicContext _logic , LogicEntity _actor, EnumBuffEffectType _status)
        {
            // There is no hasBuffManage check here, so the actor must carry a buff manager. Only
            // buffs of type _status that have lasted strictly longer than HypnosisCompelTime are
            // removed. E.g. started at 3, now 8, compel time 4 gives 5 > 4 and the buff goes; one
            // started at 5 stays.
            _m_Tempbuff.Clear();
            _m_Tempbuff.AddRange(_actor.buffManage.BuffDic.Keys);

            for (int a = _m_Tempbuff.Count - 1; a >= 0; --a)
            {
                Buff buff = BuffTable.BuffsByKey((int)_m_Tempbuff[a]);
                var time = _logic.time.Time;
                // Each snapshot key is still present when read, because the loop removes only the
                // key it is currently on.
                var info = _actor.buffManage.BuffDic[_m_Tempbuff[a]];
                var lastTime = time - info.StartTime;
                if (buff.BuffEffectType == _status && lastTime > SLGGame.RefData.GeneralTable.Instance.HypnosisCompelTime)
                {
                    var le = _logic.CreateEntity();
                    le.AddBuffDisappearNotice(_actor.buffManage.HeroInstanceId, _m_Tempbuff[a]);
                    _actor.buffManage.BuffDic.Remove(_m_Tempbuff[a]);
                }
            }
        }

        /// <summary>
        /// 是否能免疫伤害
        /// </summary>
        /// <returns></returns>
        public bool ImmunityDamage(LogicEntity _actor , Effect _buffInfo, EWCGDmgType _dmgType)
        {
            // Builds the blocking buff types for this hit: invincible always, plus magic or
            // physical immunity for matching damage types. NONE, HOLY and any other type check
            // invincible only.
            _m_TempImmunity.Clear();

            _m_TempImmunity.Add(EnumBuffEffectType.invincible);
            switch (_dmgType)
            {
                case EWCGDmgType.MAGIC:
                    _m_TempImmunity.Add(EnumBuffEffectType.magicimmunity);
                    break;
                case EWCGDmgType.PHYS:
                    _m_TempImmunity.Add(EnumBuffEffectType.physicalimmunity);
                    break;
                default:
                    break;
            }


            // Each immune-state type listed on the effect strips the matching blocker, so the
            // effect pierces it. E.g. a MAGIC hit whose effect lists invincible checks only
            // magicimmunity. One that lists both can never be blocked.
            for (int i = 0; i < _buffInfo.DmgFixImmuneStateTypeLength; i++)
            {
                var imm = _buffInfo.DmgFixImmuneStateType(i);
                switch (imm)
                {
                    case EnumImmuneEffectType.invincible:
                        _m_TempImmunity.Remove(EnumBuffEffectType.invincible);
                        break;
                    case EnumImmuneEffectType.magicimmunity:
                        _m_TempImmunity.Remove(EnumBuffEffectType.magicimmunity);
                        break;
                    case EnumImmuneEffectType.physicalimmunity:
                        _m_TempImmunity.Remove(EnumBuffEffectType.physicalimmunity);
                        break;
                    default:
                        break;
                }
            }

            // True when the actor holds any remaining blocker. With every blocker stripped the
            // list is empty, and the list check returns false.
            return IsHeroInCondition(_actor, _m_TempImmunity);
        }
        #endregion

        /// <summary>
        /// 技能效果生成
        /// </summary>
        /// <param name="_entity"></param>
        /// <param name="_logic"></param>
        /// <param name="_data"></param>
        /// <param name="_castTime"></param>
        /// <param name="_duration"></param>
        /// <param name="_skillEffectGroup"></param>
        /// <param name="_towards"></param>
        public void NormalAttackCommand(LogicEntity _entity, LogicContext _logic, SkillLevelData _data, FP _castTime, FP _duration, SkillActiveEffectGroup _skillEffectGroup, TSVector _towards)
        {
            // A blocking buff cancels the attack silently: no skill entity, no cooldown entry, and
            // isForceAttack keeps its value.
            if (!IsHeroCanNormalAttack(_entity))
                return;

            // The attack is emitted as a new entity, not run here. _duration and the group's
            // TriggerTime are scaled by 0.001, so 1500 becomes 1.5, while _castTime passes as
            // given. The target is the actor's current AttackTargetId, so the actor must carry an
            // attack target component.
            var le = _logic.CreateEntity();
            le.AddSkill(_data, _castTime, _duration * 0.001f, _skillEffectGroup.TriggerTime * 0.001f, false, _entity.actorInstance.InstanceId, _entity.attacktarget.AttackTargetId, 0, EWCGSpecialHurtTipType.None, false, _towards);

            _entity.isForceAttack = false;

            // Cooldown length comes from the actor's AttackInterval. When a cooldown component
            // exists, its list is extended in place and then replaced so the component change is
            // raised. Otherwise a fresh list is started.
            FP coolDown = _entity.actorInstance.ActorRef.AttackInterval;
            List<SkillCooldown> cooldown = _entity.hasSkillCooldown ? _entity.skillCooldown.CooldownData : new List<SkillCooldown>();
            cooldown.Add(new SkillCooldown
            {
                SkillId = _entity.actorInstance.ActorLvlRef.AttackSkillId,
                CoolDownTime = coolDown,
            });
            _entity.ReplaceSkillCooldown(cooldown);
        }

        /// <summary>
        /// 技能效果生成
        /// </summary>
        /// <param name="_entity"></param>
        /// <param name="_logic"></param>
        /// <param name="_data"></param>
        /// <param name="_castTime"></param>
        /// <param name="_duration"></param>
        /// <param name="_skillEffectGroup"></param>
        /// <param name="_towards"></param>
        public void SkillAttackCommand(LogicEntity _entity, LogicContext _logic, SkillLevelData _data, FP _castTime, FP _duration, SkillActiveEffectGroup _skillEffectGroup, TSVector _towards)
        {
            // Same gating and emission as NormalAttackCommand, but it uses the skill-blocking set
            // and tags the record with the Skill hurt tip type. That tag later decides whether
            // immune, dodge and SP notices appear.
            if (!IsHeroCanSkillAttack(_entity))
                return;

            var le = _logic.CreateEntity();
            le.AddSkill(_data, _castTime, _duration * 0.001f, _skillEffectGroup.TriggerTime * 0.001f, false, _entity.actorInstance.InstanceId, _entity.attacktarget.AttackTargetId, 0, EWCGSpecialHurtTipType.Skill, false, _towards);

            // Casting spends all SP. Actors without an SP component skip this.
            if (_entity.hasActorSp)
            {
                _entity.ReplaceActorSp(0);
            }

            // The active skill also cools down for AttackInterval. The entry is recorded under the
            // hero's ActiveSkillID, so IsCooldown reports it as not ready.
            FP coolDown = _entity.actorInstance.ActorRef.AttackInterval;
            List<SkillCooldown> cooldown = _entity.hasSkillCooldown ? _entity.skillCooldown.CooldownData : new List<SkillCooldown>();
            cooldown.Add(new SkillCooldown
            {
                SkillId = _entity.actorInstance.Properties.ActiveSkillID,
                CoolDownTime = coolDown,
            });
            _entity.ReplaceSkillCooldown(cooldown);
        }

        /// <summary>
        /// 移除一个Dot
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_dot"></param>
        /// <param name="_index"></param>
        public void RemoveDot(LogicEntity _actor, DotManageComponent _dot, int _index)
        {
            // The sfx ID is read before RemoveAt because the entry is gone afterwards. _index must
            // be in range.
            int removeSfx = _dot.DotInfoList[_index].BuffData.SfxId;

            _dot.DotInfoList.RemoveAt(_index);

            // Visuals are shared per sfx. The off notice is raised only when no remaining dot uses
            // the same sfx, and only by replacing an existing DotChg component; one is never added
            // here.
            bool isFind = false;
            for (int i = 0; i < _dot.DotInfoList.Count; ++i)
            {
                if (_dot.DotInfoList[i].BuffData.SfxId == removeSfx)
                {
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                if (_actor.hasDotChg)
                {
                    _actor.ReplaceDotChg(_actor.actorInstance.InstanceId, removeSfx, false);
                }
            }
        }

        /// <summary>
        /// 添加一个新的Dot
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_dot"></param>
        /// <param name="_info"></param>
        public void AddNewDot(LogicEntity _actor, DotManageComponent _dot, DotInfo _info)
        {
            // Scans for a dot with the same sfx and stops at the first one with the same buff ID.
            // isFind therefore reflects only entries up to and including that match.
            bool isFind = false;
            bool isFindId = false;
            int removeIndex = 0;
            for (int i = 0; i < _dot.DotInfoList.Count; ++i)
            {
                if (_dot.DotInfoList[i].BuffData.SfxId == _info.BuffData.SfxId)
                    isFind = true;

                if (_dot.DotInfoList[i].BuffData.Id == _info.BuffData.Id)
                {
                    isFindId = true;
                    removeIndex = i;
                    break;
                }
            }

            // A dot with the same buff ID is replaced rather than stacked, and the newest dot
            // always goes to the head of the list.
            if (isFindId)
                _dot.DotInfoList.RemoveAt(removeIndex);
            _dot.DotInfoList.Insert(0, _info);

            // The on notice is sent only when no scanned entry already showed this sfx, and only
            // when the DotChg component already exists.
            if (!isFind)
            {
                if (_actor.hasDotChg)
                {
                    _actor.ReplaceDotChg(_actor.actorInstance.InstanceId, _info.BuffData.SfxId, true);
                }
            }
        }

        /// <summary>
        /// 移除护盾
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_index"></param>
        public void RemoveShield(LogicEntity _actor, int _index)
        {
            // _index must be valid and the actor must carry a shield manager. The off notice fires
            // only once the last shield is gone.
            _actor.shieldManage.ShieldInfoList.RemoveAt(_index);

            if (_actor.shieldManage.ShieldInfoList.Count == 0)
            {
                if (_actor.hasShieldChg)
                {
                    _actor.ReplaceShieldChg(_actor.actorInstance.InstanceId, false);
                }
            }
        }

        /// <summary>
        /// 移除护盾
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_shield"></param>
        /// <param name="_buffID"></param>
        public void RemoveShield(LogicEntity _actor, ShieldManageComponent _shield, int _buffID)
        {

            // Removes at most one shield: the last one in the list with this buff ID. An unknown
            // ID leaves the list alone but still sends the off notice if the list is empty.
            for (int i = _shield.ShieldInfoList.Count - 1; i >= 0; --i)
            {
                if (_buffID == _shield.ShieldInfoList[i].BuffID)
                {
                    _shield.ShieldInfoList.Remove(_shield.ShieldInfoList[i]);
                    break;
                }
            }

            if (_shield.ShieldInfoList.Count == 0)
            {
                if (_actor.hasShieldChg)
                {
                    _actor.ReplaceShieldChg(_actor.actorInstance.InstanceId, false);
                }
            }
        }

        /// <summary>
        ///添加一个新的护盾
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_shield"></param>
        /// <param name="_info"></param>
        public void AddNewShield(LogicEntity _actor, ShieldManageComponent _shield, ShieldInfo _info)
        {
            // The count is read from _shield before the old shield with the same buff ID is
            // dropped. So the on notice fires only when _shield held nothing on entry; replacing a
            // lone shield sends no notice. The new shield goes to the head of the list.
            int count = _shield.ShieldInfoList.Count;
            for (int i = _actor.shieldManage.ShieldInfoList.Count - 1; i >= 0; --i)
            {
                if (_info.BuffID == _actor.shieldManage.ShieldInfoList[i].BuffID)
                {
                    _actor.shieldManage.ShieldInfoList.Remove(_actor.shieldManage.ShieldInfoList[i]);
                    break;
                }
            }

            _shield.ShieldInfoList.Insert(0, _info);

            if (count == 0)
            {
                if (_actor.hasShieldChg)
                {
                    _actor.ReplaceShieldChg(_actor.actorInstance.InstanceId, true);
                }
            }
        }

        /// <summary>
        /// 技能是否已冷却完毕
        /// </summary>
        /// <param name="_e"></param>
        /// <param name="_skillId"></param>
        /// <returns></returns>
        public bool IsCooldown(LogicEntity _e, int _skillId)
        {
            // A null entity or one without an actor instance reports false; one with no cooldown
            // component reports true. Otherwise true means no entry for _skillId exists. Any
            // entry, whatever its remaining time, means the skill is not ready.
            if (_e == null)
                return false;

            if (!_e.hasActorInstance)
                return false;

            if (!_e.hasSkillCooldown)
            {
                return true;
            }

            SkillCooldownComponent skillCooldown = _e.skillCooldown;
            bool result = true;
            for (int j = 0; j < skillCooldown.CooldownData.Count; ++j)
            {
                SkillCooldown info = skillCooldown.CooldownData[j];
                if (info.SkillId != _skillId)
                    continue;
                result = false;
                break;
            }

            return result;
        }

        /// <summary>
        /// 触发技能效果
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_type"></param>
        /// <param name="_skillLevelRef"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        public void TriggerEffect(Contexts _contexts, EnumSkillTriggerType _type, SkillLevel _skillLevelRef, LogicEntity _caster, LogicEntity _target)
        {
            // Each listed ID indexes both the group table, which carries the trigger type, and the
            // trigger-effect table. Only entries whose type matches _type fire, with the None hurt
            // tip type and not flagged as a skill cast.
            for (int i = 0; i < _skillLevelRef.IntoSkillTriggerEffectLength; i++)
            {
                SkillTriggerEffectGroup skillTriggerEffectGroup = SkillTriggerEffectGroupTable.SkillTriggerEffectGroupsByKey(_skillLevelRef.IntoSkillTriggerEffect(i));
                if (skillTriggerEffectGroup.TriggerType == _type)
                {
                    SkillTriggerEffect skillTriggerEffect = SkillTriggerEffectTable.SkillTriggerEffectsByKey(_skillLevelRef.IntoSkillTriggerEffect(i));
                    EffectDealEffectList(_contexts, _caster, _target, skillTriggerEffect, skillTriggerEffect.TriggerEffectDelayTime, EWCGSpecialHurtTipType.None, false);
                }
            }
        }

        /// <summary>
        /// 依次处理每个Effect
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        /// <param name="_effectRef"></param>
        /// <param name="_delayTime"></param>
        /// <param name="_hurtType"></param>
        /// <param name="_isCastSkill">是否由技能释放</param>
        public void EffectDealEffectList(Contexts _contexts, LogicEntity _caster, LogicEntity _target, IFlatbufferObject _effectRef, float _delayTime, EWCGSpecialHurtTipType _hurtType, bool _isCastSkill)
        {
            // Only SkillActiveEffect and SkillTriggerEffect rows are handled; any other flatbuffer
            // type does nothing. Each listed effect ID is processed in order, with the row's own
            // ID passed on as the skill ID.
            if (_effectRef is SkillActiveEffect)
            {
                SkillActiveEffect skillActiveEffectRef = (SkillActiveEffect)_effectRef;
                for (int i = 0; i < skillActiveEffectRef.ActiveEffectListLength; i++)
                {
                    EffectDealEffectList((int)skillActiveEffectRef.Id, (int)skillActiveEffectRef.ActiveEffectList(i), _contexts, _caster, _target, _delayTime, _hurtType, _isCastSkill);
                }
            }
            else if (_effectRef is SkillTriggerEffect)
            {
                SkillTriggerEffect skillTriggerEffectRef = (SkillTriggerEffect)_effectRef;
                for (int i = 0; i < skillTriggerEffectRef.TriggerEffectListLength; i++)
                {
                    EffectDealEffectList((int)skillTriggerEffectRef.Id, (int)skillTriggerEffectRef.TriggerEffectList(i), _contexts, _caster, _target, _delayTime, _hurtType, _isCastSkill);
                }
            }
        }

        private void EffectDealEffectList(int _skllID, int _effectID, Contexts _contexts, LogicEntity _caster, LogicEntity _target, float _delayTime, EWCGSpecialHurtTipType _hurtType, bool _isCastSkill)
        {
            // An effect ID missing from the table is logged and skipped, so the other effects in
            // the same list still run.
            if (!EffectTable.ContainsKey(_effectID))
            {
                Debug.LogError("对应的效果没有找到id:" + _effectID);
                return;
            }

            SLGGame.RefData.Effect effectRef = EffectTable.EffectsByKey(_effectID);
            var effectSerializeInfo = GetEffectSerializeInfo(effectRef.Id, effectRef.EffectInfoList);

            // The caller's delay and the effect's delay add before scaling. E.g. 200 and 300 give
            // 0.5 and the effect is deferred; both zero applies it immediately.
            float delay = (_delayTime + effectRef.EffectDelayTime) * 0.001f;
            if (delay > 0)
            {
                // Targets for a deferred effect are chosen now, at scheduling time. They are
                // stored with the cast time, the scaled delay, the parsed info, the hurt tip type
                // and the skill ID. The component's target list is created or cleared before
                // filling.
                LogicEntity le = _contexts.logic.CreateEntity();
                DelaySkillEffectComponent comp = le.CreateComponent<DelaySkillEffectComponent>(62);
                comp.CasterID = _caster.actorInstance.InstanceId;
                comp.CastTime = _contexts.logic.time.Time;
                comp.EffectDelayTime = delay;
                comp.EffectInfoList = effectSerializeInfo;
                comp.IsHited = false;
                comp.IsCastSkill = _isCastSkill;
                comp.HurtTipType = _hurtType;
                comp.EffectObj = effectRef;
                comp.SkillID = _skllID;
                if (comp.TargetInstanceList == null)
                {
                    comp.TargetInstanceList = new List<uint>();
                }
                else
                {
                    comp.TargetInstanceList.Clear();
                }
                GetRangeActorList(_contexts, _caster, _target, effectRef, ref comp.TargetInstanceList);
                le.AddComponent(62, comp);
            }
            else
            {
                // Immediate effects resolve their targets into the shared buffer and apply to each
                // right away.
                _m_TargetInstanceList.Clear();
                GetRangeActorList(_contexts, _caster, _target, effectRef, ref _m_TargetInstanceList);
                HandleDealEffect(_contexts, _skllID, _caster, _m_TargetInstanceList, effectSerializeInfo, effectRef, _hurtType, _isCastSkill);
            }
        }

        /// <summary>
        /// 获取效果解析信息
        /// </summary>
        /// <param name="_effectID"></param>
        /// <param name="_effectStr"></param>
        /// <returns></returns>
        public List<WCGEffectSerializeInfo> GetEffectSerializeInfo(long _effectID, string _effectStr)
        {
            // Returns the cached list when present. Otherwise it parses _effectStr once and stores
            // it, so later callers share the same list object and changes to it would reach every
            // user.
            List<WCGEffectSerializeInfo> info;
            if (_m_effectSerializeInfoDic.ContainsKey(_effectID))
            {
                info = _m_effectSerializeInfoDic[_effectID];
            }
            else
            {
                info = WCGEffectSerializeInfo.readEffectList(_effectStr);
                _m_effectSerializeInfoDic.Add(_effectID, info);
            }
            return info;
        }

        /// <summary>
        /// 处理子弹延时效果
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_skllID"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        /// <param name="_effectID"></param>
        /// <param name="_hurtType"></param>
        public void HandleDealBUlletEffect(Contexts _contexts, int _skllID, LogicEntity _caster, LogicEntity _target, int _effectID, EWCGSpecialHurtTipType _hurtType, bool _isCastSkill)
        {
            // Bullet hits skip range resolution entirely and apply only to the given target. The
            // per-entry probability rolls still run.
            if (!EffectTable.ContainsKey(_effectID))
            {
                Debug.LogError("对应的效果没有找到id:" + _effectID);
                return;
            }

            SLGGame.RefData.Effect effectRef = EffectTable.EffectsByKey(_effectID);
            var effectSerializeInfo = GetEffectSerializeInfo(effectRef.Id, effectRef.EffectInfoList);

            HandleDealEffectSingle(_contexts, _skllID, _caster, _target, effectSerializeInfo, effectRef, _hurtType, _isCastSkill);
        }

        /// <summary>
        /// 效果处理
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_caster"></param>
        /// <param name="_targetInstanceList"></param>
        /// <param name="_effectInfoList"></param>
        /// <param name="_effectObj"></param>
        public void HandleDealEffect(Contexts _contexts, int _skllID, LogicEntity _caster, List<uint> _targetInstanceList, List<WCGEffectSerializeInfo> _effectInfoList, SLGGame.RefData.Effect _effectObj, EWCGSpecialHurtTipType _hurtType, bool _isCastSkill)
        {
            // Targets that left the world or died since selection, for example during a delay, are
            // skipped.
            for (int i = 0; i < _targetInstanceList.Count; i++)
            {
                LogicEntity target = _contexts.logic.GetEntityWithActorInstanceInstanceId(_targetInstanceList[i]);
                if (target == null || target.isActorDead) continue;

                HandleDealEffectSingle(_contexts, _skllID, _caster, target, _effectInfoList, _effectObj, _hurtType, _isCastSkill);
            }
        }

        private void HandleDealEffectSingle(Contexts _contexts, int _skllID, LogicEntity _caster, LogicEntity _target, List<WCGEffectSerializeInfo> _effectInfoList, SLGGame.RefData.Effect _effectObj, EWCGSpecialHurtTipType _hurtType, bool _isCastSkill)
        {
            for (int i = 0; i < _effectInfoList.Count; i++)
            {
                // Entries past the end of the probability array always fire, as do entries at
                // 10000 or more.
                if (i < _effectObj.EffectTriggerProbabilityLength)
                {
                    //几率小于10000时进行随机触发计算
                    int probability = _effectObj.EffectTriggerProbability(i);
                    if (probability < 10000)
                    {
                        //进行万分比随机计算
                        int num = (int)(_contexts.meta.service.I.rand() % 100);
                        // rand() % 100 gives 0 to 99, so num * 100 moves in steps of 100, and the
                        // entry fires when it is at most the probability. E.g. 2500 passes for num
                        // 0 to 25, which is 26 values out of 100.
                        if (num * 100 > probability)
                        {
                            continue;
                        }
                    }
                }

                // The same actor is passed as both _target and _effectTarget.
                DoDefiniteEffect(_contexts, _skllID, _effectInfoList[i].effectInfo, _caster, _target, _target, _effectObj, _hurtType, _isCastSkill);
            }
        }

        /// <summary>
        /// 执行具体的每个Effect
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_effectInfo"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        /// <param name="_effectObj"></param>
        private void DoDefiniteEffect(Contexts _contexts, int _skllID, _AWCGEffectInfo _effectInfo, LogicEntity _caster, LogicEntity _target, LogicEntity _effectTarget, SLGGame.RefData.Effect _effectObj, EWCGSpecialHurtTipType _hurtType, bool _isCastSkill)
        {
            // Dead or missing targets are ignored for every effect type.
            if (_effectTarget == null || _effectTarget.isActorDead)
                return;

            var time = _contexts.logic.time.Time;

            // Effect types not listed below do nothing.
            switch (_effectInfo.effectType)
            {
                case EWCGEffectType.DMG_HPPCT:
                    {
                        // Percent-HP damage checks with NONE, so only invincible can block it
                        // unless the effect pierces that. Immune notices appear only for Skill
                        // hits.
                        if (ImmunityDamage(_effectTarget, _effectObj, EWCGDmgType.NONE))
                        {
                            if (_hurtType == EWCGSpecialHurtTipType.Skill)
                            {
                                var le = _contexts.logic.CreateEntity();
                                le.AddImmuneNotice(_effectTarget.actorInstance.InstanceId);
                            }
                            return;
                        }

                        WCGEffectDmgHpPct effectDmg = _effectInfo as WCGEffectDmgHpPct;
                        // Based on the target's current HP and capped by MaxVale. E.g. HP 8000 and
                        // AttRate 1500 give 1200, and MaxVale 1000 caps it to 1000. The result is
                        // truncated, and dodge, crit and the building cut are not applied.
                        int dmg = (int)TSMath.Min(effectDmg.MaxVale, _effectTarget.actorHp.Hp * (effectDmg.AttRate * 0.0001f));
                        _contexts.meta.service.I.BattleUtils.CreateWoundComponent(_contexts.logic, _skllID, _effectObj, dmg, _caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _caster.actorInstance.ActorRef.Id, _hurtType);
                    }
                    break;
                case EWCGEffectType.PURIFY:
                    {
                        WCGEffectPurify purify = _effectInfo as WCGEffectPurify;
                        // PURIFY strips debuffs and DISPEL strips buffs below the given level. The
                        // configured sfx entity is created only when the battle has a view, and
                        // the buff change happens either way.
                        PurifyBuff(_effectTarget, _contexts.logic, purify.BuffLvl, purify.BuffNum);
                        if (_contexts.logic.battle.HasView)
                        {
                            var le = _contexts.logic.CreateEntity();
                            le.AddSkillEffect(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, SLGGame.RefData.GeneralTable.Instance.PurifySfx, _isCastSkill);
                        }
                    }
                    break;
                case EWCGEffectType.DISPEL:
                    {
                        WCGEffectDispel dispel = _effectInfo as WCGEffectDispel;
                        DispelBuff(_effectTarget, _contexts.logic, dispel.BuffLvl, dispel.BuffNum);
                        if (_contexts.logic.battle.HasView)
                        {
                            var le = _contexts.logic.CreateEntity();
                            le.AddSkillEffect(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, SLGGame.RefData.GeneralTable.Instance.DispelSfx, _isCastSkill);
                        }
                    }
                    break;
                case EWCGEffectType.HEAL:
                    {
                        WCGEffectHeal effectHeal = _effectInfo as WCGEffectHeal;
                        FP healVale = 0;
                        // The amount comes from GetHealValue. The heal is emitted as an entity,
                        // not applied to HP here, and a zero amount or a target without HP emits
                        // nothing.
                        healVale = GetHealValue(_contexts, _caster, _target.actorInstance.InstanceId, effectHeal, _skllID);
                        if (_effectTarget.hasActorHp && healVale != 0)
                        {
                            var le = _contexts.logic.CreateEntity();
                            le.AddHeal((int)healVale, _skllID, _caster.actorInstance.InstanceId, _target.actorInstance.InstanceId, EWCGSpecialHurtTipType.HEAL, _isCastSkill);
                        }
                    }
                    break;
                case EWCGEffectType.ADD_BUF:
                    {
                        // The buff manager is looked up by instance ID, and if none is found the
                        // effect ends.
                        LogicEntity le = _contexts.logic.GetEntityWithBuffManage(_effectTarget.actorInstance.InstanceId);
                        if (le == null)
                            return;

                        // BuffInfo is filled field by field and written back into the dictionary,
                        // so the stored entry is a value copy.
                        BuffInfo buffInfo;
                        WCGEffectAddBuff buffEffect = _effectInfo as WCGEffectAddBuff;
                        SLGGame.RefData.Buff buffRef = SLGGame.RefData.BuffTable.BuffsByKey((int)buffEffect.BuffID);

                        //被无敌的英雄不添加减益类Buff
                        if (IsHeroInvincible(_effectTarget) && buffRef.BuffAdditionType == EnumBuffAdditionType.DEBUFF)
                            return;

                        // NONE and Refresh restart the timer of a buff already held, in place and
                        // without a new add notice. A new buff gets an add notice plus a
                        // dictionary entry.
                        switch (buffRef.BuffSuperpositionRule)
                        {
                            case EnumBuffSuperpositionRule.NONE:
                            case EnumBuffSuperpositionRule.Refresh:
                                {
                                    if (le.buffManage.BuffDic.ContainsKey(buffEffect.BuffID))
                                    {
                                        buffInfo.DurationTime = buffEffect.BuffTime;
                                        buffInfo.StartTime = time;
                                        le.buffManage.BuffDic[buffEffect.BuffID] = buffInfo;
                                    }
                                    else
                                    {
                                        var ent = _contexts.logic.CreateEntity();
                                        ent.AddBuffAddNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _skllID, buffEffect.BuffID, _effectObj, time, buffEffect.BuffTime, _isCastSkill);
                                        buffInfo.DurationTime = buffEffect.BuffTime;
                                        buffInfo.StartTime = time;
                                        le.buffManage.BuffDic.Add(buffEffect.BuffID, buffInfo);
                                    }
                                }
                                break;
                            // Replace always reissues. A held copy is removed with a disappear
                            // notice, then a fresh add notice and entry follow, so both notices
                            // are emitted.
                            case EnumBuffSuperpositionRule.Replace:
                                {
                                    if (le.buffManage.BuffDic.ContainsKey(buffEffect.BuffID))
                                    {
                                        var ent1 = _contexts.logic.CreateEntity();
                                        ent1.AddBuffDisappearNotice(le.buffManage.HeroInstanceId, buffEffect.BuffID);
                                        le.buffManage.BuffDic.Remove(buffEffect.BuffID);
                                    }
                                    var ent = _contexts.logic.CreateEntity();
                                    ent.AddBuffAddNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _skllID, buffEffect.BuffID, _effectObj, time, buffEffect.BuffTime, _isCastSkill);
                                    buffInfo.DurationTime = buffEffect.BuffTime;
                                    buffInfo.StartTime = time;
                                    le.buffManage.BuffDic.Add(buffEffect.BuffID, buffInfo);
                                }
                                break;
                            case EnumBuffSuperpositionRule.Compare:
                                {
                                    // Before Compare stacking, any held buff whose ImmunityControl
                                    // lists the new buff's effect type blocks it. The immune
                                    // notice here is sent for every hurt type, and the buff is not
                                    // added.
                                    foreach (var tpl in _effectTarget.buffManage.BuffDic)
                                    {
                                        Buff buff = BuffTable.BuffsByKey((int)tpl.Key);
                                        if (buff.ImmunityControlLength > 0)
                                        {
                                            for (int i = 0; i < buff.ImmunityControlLength; i++)
                                            {
                                                if (buff.ImmunityControl(i) == buffRef.BuffEffectType)
                                                {
                                                    var ent = _contexts.logic.CreateEntity();
                                                    ent.AddImmuneNotice(_effectTarget.actorInstance.InstanceId);
                                                    return;
                                                }
                                            }
                                        }
                                    }

                                    if (le.buffManage.BuffDic.ContainsKey(buffEffect.BuffID))
                                    {
                                        // With Compare, the buff is refreshed only when the new
                                        // duration is at least the time the buff has left. For
                                        // example, a 10s buff applied 4s ago is refreshed by a 6s
                                        // one but not by a 5s one.
                                        FP delTime = le.buffManage.BuffDic[buffEffect.BuffID].StartTime + le.buffManage.BuffDic[buffEffect.BuffID].DurationTime - time;
                                        if (buffEffect.BuffTime >= delTime)
                                        {
                                            buffInfo.DurationTime = buffEffect.BuffTime;
                                            buffInfo.StartTime = time;
                                            le.buffManage.BuffDic[buffEffect.BuffID] = buffInfo;
                                        }
                                    }
                                    else
                                    {
                                        // A Compare buff not yet held is added like any new buff,
                                        // with an add notice.
                                        var ent = _contexts.logic.CreateEntity();
                                        ent.AddBuffAddNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _skllID, buffEffect.BuffID, _effectObj, time, buffEffect.BuffTime, _isCastSkill);
                                        buffInfo.DurationTime = buffEffect.BuffTime;
                                        buffInfo.StartTime = time;
                                        le.buffManage.BuffDic.Add(buffEffect.BuffID, buffInfo);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case EWCGEffectType.ADD_SP:
                    {
                        // SP already at HeroAngerMaxValue, or a noanger buff, ends the effect with
                        // no notice.
                        if (_effectTarget == null || _effectTarget.isActorDead || _effectTarget.actorSp.Sp >= SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue)
                            return;

                        if (!IsHeroCanAddSp(_effectTarget))
                            return;

                        WCGEffectAddSP effectSp = _effectInfo as WCGEffectAddSP;

                        // The flat and percent parts add to current SP, then the sum is clamped to
                        // 0 through the max. E.g. max 1000, SP 400, BasicValue 100 and Rate 2000
                        // give 400 + 100 + 200 = 700.
                        FP finalSp = effectSp.BasicValue + _effectTarget.actorSp.Sp;
                        finalSp += SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue * effectSp.Rate * 0.0001f;
                        finalSp = TSMath.Clamp(finalSp, 0, SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue);

                        // Only the real gain after clamping is reported, and only for Skill hits.
                        var skillVale = finalSp - _effectTarget.actorSp.Sp;

                        if (skillVale > 0 && _hurtType == EWCGSpecialHurtTipType.Skill)
                        {
                            var le = _contexts.logic.CreateEntity();
                            le.AddAngerSkillChg(_effectTarget.actorInstance.InstanceId, skillVale);
                        }

                        // finalSp is clamped at zero or more, so the uint cast keeps its whole
                        // part.
                        _effectTarget.ReplaceActorSp((uint)finalSp);
                    }
                    break;
                case EWCGEffectType.RMV_SP:
                    {
                        WCGEffectRemoveSP effectSp = _effectInfo as WCGEffectRemoveSP;

                        // Works like ADD_SP in reverse, without the max or noanger checks. E.g. SP
                        // 300, BasicValue 100 and Rate 3000 with max 1000 give -100, clamped to 0,
                        // a loss of 300 reported as -300.
                        FP finalSp = _effectTarget.actorSp.Sp - effectSp.BasicValue;
                        finalSp -= SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue * effectSp.Rate * 0.0001f;
                        finalSp = TSMath.Clamp(finalSp, 0, SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue);

                        var skillVale = _effectTarget.actorSp.Sp - finalSp;
                        if (skillVale > 0 && _hurtType == EWCGSpecialHurtTipType.Skill)
                        {
                            var le = _contexts.logic.CreateEntity();
                            le.AddAngerSkillChg(_effectTarget.actorInstance.InstanceId, -skillVale);
                        }
                        _effectTarget.ReplaceActorSp((uint)finalSp);
                    }
                    break;
                case EWCGEffectType.DMG:
                    {
                        WCGEffectDmg effectDmg = _effectInfo as WCGEffectDmg;

                        //技能伤害才增加杀敌怒气
                        if (_hurtType == EWCGSpecialHurtTipType.None && _effectTarget.actorInstance.ActorRef.ActorType == EnumActorType.HERO && !_contexts.logic.hasCityWall)
                        {
                            // A non-skill hit on a hero outside city-wall battles makes the hit
                            // hero run the BE_HIT_SUC triggers of its AttackGetAngerSkillId level,
                            // with roles swapped so the hit hero is the caster. This runs before
                            // the immunity and dodge checks, so it fires even when the damage is
                            // then blocked.
                            if (_caster != null && !_caster.isActorDead)
                            {
                                SkillLevel skillLevelRef = SkillLevelTable.SkillLevelsByKey(_effectTarget.actorInstance.ActorLvlRef.AttackGetAngerSkillId);
                                _contexts.meta.service.I.SkillUtils.TriggerEffect(_contexts, SLGGame.RefData.EnumSkillTriggerType.BE_HIT_SUC, skillLevelRef, _effectTarget, _caster);
                            }
                        }

                        // Immunity depends on the damage type. Blocked or dodged hits end here
                        // with no wound, and their notices appear only for Skill hits.
                        if (ImmunityDamage(_effectTarget, _effectObj, effectDmg.DmgType))
                        {
                            if (_hurtType == EWCGSpecialHurtTipType.Skill)
                            {
                                var le = _contexts.logic.CreateEntity();
                                le.AddImmuneNotice(_effectTarget.actorInstance.InstanceId);
                            }
                            return;
                        }

                        // Dodge compares the caster's precision with the target's dodge. Both
                        // values include buff properties through GetCurrentAttribute.
                        if (_contexts.meta.service.I.BattleUtils.IsDodge(_contexts, this.GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.percisionValue), this.GetCurrentAttribute(_contexts.logic, _effectTarget.actorInstance.InstanceId, EnumAttribute.dodgeValue), _effectObj))
                        {
                            if (_hurtType == EWCGSpecialHurtTipType.Skill)
                            {
                                var le = _contexts.logic.CreateEntity();
                                le.AddDodgeNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId);
                            }
                            return;
                        }

                        // Both rates are in ten-thousandths and add together. E.g. AttRate 8000
                        // and PowRate 2000 give a multiplier of 1.0.
                        FP per = effectDmg.AttRate * 0.0001f + effectDmg.PowRate * 0.0001f;

                        FP dmg = 0;
                        if (effectDmg.DmgType != EWCGDmgType.HOLY)
                        {
                            switch (_caster.actorInstance.ActorRef.ActorType)
                            {
                                case EnumActorType.HERO:
                                    // Heroes scale CalculateHarmValue by the rate and add
                                    // BaseValue. Crit may then raise the value and rewrite
                                    // _hurtType by reference, so the wound below carries the
                                    // updated type.
                                    dmg = effectDmg.BaseValue + _contexts.meta.service.I.BattleUtils.CalculateHarmValue(_contexts, _caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, effectDmg.DmgType, _hurtType == EWCGSpecialHurtTipType.Skill) * per;
                                    dmg = _contexts.meta.service.I.BattleUtils.CritCalculation(_contexts, this.GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.critValue), this.GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.critDamagePer), this.GetCurrentAttribute(_contexts.logic, _effectTarget.actorInstance.InstanceId, EnumAttribute.critResistValue), _effectObj, dmg, ref _hurtType);
                                    break;
                                case EnumActorType.APPARATUS:
                                    // Apparatus damage ignores the rates: it is BaseValue plus
                                    // HeroPhyAtk, times a coefficient. The coefficient is 1 unless
                                    // the ActorIdToMagicGun actor hits a building, or the
                                    // ActorIdToRocketCar actor fights in an ATTACKNPC battle.
                                    // Other caster types leave dmg at 0, so only the floor of 1
                                    // applies.
                                    FP addCoefficient = 1f;
                                    if (_caster.actorInstance.ActorRef.Id == SLGGame.RefData.GeneralTable.Instance.ActorIdToMagicGun)
                                    {
                                        if (_effectTarget.actorType.Value == EnumActorType.BUILDING || _effectTarget.actorType.Value == EnumActorType.BUILDINGSPLIT)
                                        {
                                            addCoefficient = SLGGame.RefData.GeneralTable.Instance.MagicGunDamageAdditionCoefficient;
                                        }
                                    }

                                    else if (_caster.actorInstance.ActorRef.Id == SLGGame.RefData.GeneralTable.Instance.ActorIdToRocketCar && _contexts.logic.battle.BattleType == (int)SLGGame.RefData.EnumBattleType.ATTACKNPC)
                                    {
                                        addCoefficient = SLGGame.RefData.GeneralTable.Instance.RocketCarDamageAdditionCoefficient;
                                    }

                                    dmg = (effectDmg.BaseValue + _caster.actorInstance.Properties.HeroPhyAtk) * addCoefficient;
                                    break;
                                default:
                                    break;
                            }

                            // The soldier-type and state bonuses each apply at most once, on the
                            // first match, and they compound. E.g. 1000 with a soldier bonus of
                            // 0.2 and a state bonus of 0.1 becomes 1200, then 1320.
                            if (_effectObj.DmgFixSoldierTypeLength != 0)
                            {
                                for (int i = 0; i < _effectObj.DmgFixSoldierTypeLength; i++)
                                {
                                    if (_effectObj.DmgFixSoldierType(i) == _effectTarget.actorInstance.ActorRef.ArmyKindtype)
                                    {
                                        dmg += dmg * _effectObj.DmgFixSoldierValue;
                                        break;
                                    }
                                }
                            }

                            if (_effectObj.DmgFixStateTypeLength != 0)
                            {
                                for (int i = 0; i < _effectObj.DmgFixStateTypeLength; i++)
                                {
                                    if (IsHeroInCondition(_effectTarget, _effectObj.DmgFixStateType(i)))
                                    {
                                        dmg += dmg * _effectObj.DmgFixStateValue;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // HOLY damage is the flat BaseValue, with no attribute, crit, soldier
                            // or state terms.
                            dmg = effectDmg.BaseValue;
                        }

                        // Buildings take a final cut after every other term. E.g. a coefficient of
                        // 0.3 leaves 70 percent of the damage.
                        if (_effectTarget.actorType.Value == EnumActorType.BUILDING || _effectTarget.actorType.Value == EnumActorType.BUILDINGSPLIT)
                        {
                            dmg = dmg * (1 - SLGGame.RefData.GeneralTable.Instance.WallFinalDmgReductionCoefficient);
                        }

                        // Every hit that gets this far deals at least 1. The value is truncated to
                        // int for the wound entity.
                        dmg = TSMath.Max(1, dmg);
                        _contexts.meta.service.I.BattleUtils.CreateWoundComponent(_contexts.logic, _skllID, _effectObj, (int)dmg, _caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _caster.actorInstance.ActorRef.Id, _hurtType);
                    }
                    break;
                case EWCGEffectType.PLAY_SFX:
                    {
                        WCGEffectPlaySfx effectSfx = _effectInfo as WCGEffectPlaySfx;
                        // Presentation only: nothing is created when the battle has no view.
                        if (_contexts.logic.battle.HasView)
                        {
                            var le = _contexts.logic.CreateEntity();
                            le.AddSkillEffect(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, effectSfx.SfxID, _isCastSkill);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 治疗值计算
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_caster"></param>
        /// <param name="_tarID"></param>
        /// <param name="_effectHeal"></param>
        /// <returns></returns>
        public FP GetHealValue(Contexts _contexts, LogicEntity _caster, uint _tarID, WCGEffectHeal _effectHeal, int _skillID)
        {

            FP healVale = 0;
            // PowRate is in ten-thousandths, so 5000 scales by 0.5.
            FP per = _effectHeal.PowRate * 0.0001f;

            switch (_effectHeal.GistType)
            {
                case EffectGistType.Attribute:
                    {
                        // Attribute heals read the target's attribute when TargetType is TAR and
                        // the caster's otherwise. Buff properties are included through
                        // GetCurrentAttribute.
                        uint attrInstanceId = _effectHeal.TargetType == EWCGEffectTargetType.TAR ? _tarID : _caster.actorInstance.InstanceId;
                        healVale += _effectHeal.BaseValue + GetCurrentAttribute(_contexts.logic, attrInstanceId, _effectHeal.AttributeType) * per;
                    }
                    break;
                case EffectGistType.Damage:
                    {
                        // Damage-based heals apply only to the caster's active skill and convert
                        // the damage recorded for it so far. Any other skill ID yields 0, and a
                        // caster with no record gets BaseValue only.
                        if (_skillID == _caster.actorInstance.Properties.ActiveSkillID)
                        {
                            FP curSkillDamage = 0;
                            if (_contexts.logic.skillDamageAllInfo.DicSkillDamageAllInfo.ContainsKey(_caster.actorInstance.InstanceId))
                                curSkillDamage = _contexts.logic.skillDamageAllInfo.DicSkillDamageAllInfo[_caster.actorInstance.InstanceId].CurSkillDamage;

                            healVale += _effectHeal.BaseValue + curSkillDamage * per;
                        }
                    }
                    break;
                case EffectGistType.Formula:
                    {
                        // Formula heals pick physical or magic attack and bonus by DmgType;
                        // anything not PHYS uses magic. They ignore BaseValue and assign rather
                        // than add. The HP fraction is current HP over the soldierHp attribute,
                        // e.g. 600 of 1000 gives 0.6 for the power term. The skill and final bonus
                        // factors sit inside the type-bonus bracket.
                        var enumAtk = _effectHeal.DmgType == EWCGDmgType.PHYS ? EnumAttribute.soldierPhyAtk : EnumAttribute.soldierMagAtk;
                        var enumFinal = _effectHeal.DmgType == EWCGDmgType.PHYS ? EnumAttribute.physDmgBounus : EnumAttribute.magicDmgBounus;

                        FP curHpPercent = _caster.actorHp.Hp / GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.soldierHp);
                        healVale = per * 0.75f * GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, enumAtk) * SLGGame.RefData.GeneralTable.Instance.DamageCorrectionParameter *
                                   TSMath.Pow(SLGGame.RefData.GeneralTable.Instance.ForceSlopeParameter * curHpPercent + SLGGame.RefData.GeneralTable.Instance.ForceDisplacementParameter, SLGGame.RefData.GeneralTable.Instance.ForceIndexParameter) *
                                                  (1 + 0.25f * GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, enumFinal) *
                                                  (1 + 0.25f * GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.skillDmgBounus)) *
                                                  (1 + 0.25f * GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.finalDmgBounus)));
                    }
                    break;
            }
            return healVale;
        }

        /// <summary>
        /// 得到每次DOT执行时的系数，用来界面展示
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        /// <param name="_effectID"></param>
        /// <param name="_skillID"></param>
        /// <returns></returns>
        public List<DotParameter> GetDotParameterList(Contexts _contexts, LogicEntity _caster, LogicEntity _target, int _effectID, int _skillID)
        {
            // Preview values only: nothing is applied, and no random roll, immunity, dodge or crit
            // is involved. An unknown effect ID returns an empty list.
            List<DotParameter> dotParam = new List<DotParameter>();

            if (!EffectTable.ContainsKey(_effectID))
            {
                Debug.LogError("对应的效果没有找到id:" + _effectID);
                return dotParam;
            }

            SLGGame.RefData.Effect effectRef = EffectTable.EffectsByKey(_effectID);
            var effectSerializeInfo = GetEffectSerializeInfo(effectRef.Id, effectRef.EffectInfoList);

            for (int i = 0; i < effectSerializeInfo.Count; i++)
            {
                // INS entries read the caster and every other target type reads the target.
                uint instanceId = effectSerializeInfo[i].target_type == EWCGEffectTargetType.INS ? _caster.actorInstance.InstanceId : _target.actorInstance.InstanceId;

                switch (effectSerializeInfo[i].effectInfo.effectType)
                {
                    case EWCGEffectType.HEAL:
                        {
                            WCGEffectHeal effectHeal = effectSerializeInfo[i].effectInfo as WCGEffectHeal;
                            DotParameter param = new DotParameter();
                            param.ParameterVale = GetHealValue(_contexts, _caster, instanceId, effectHeal, _skillID);
                            param.EffectType = EWCGEffectType.HEAL;
                            param.DmgType = EWCGDmgType.NONE;
                            dotParam.Add(param);
                        }
                        break;
                    case EWCGEffectType.DMG:
                        {
                            WCGEffectDmg effectDmg = effectSerializeInfo[i].effectInfo as WCGEffectDmg;
                            DotParameter param = new DotParameter();
                            param.DmgType = effectDmg.DmgType;
                            param.EffectType = EWCGEffectType.DMG;
                            FP per = effectDmg.AttRate * 0.0001f + effectDmg.PowRate * 0.0001f;
                            // The damage preview always counts the hit as a skill hit and stops
                            // before the crit, soldier, state, building and floor steps.
                            param.ParameterVale = effectDmg.BaseValue + _contexts.meta.service.I.BattleUtils.CalculateHarmValue(_contexts, _caster.actorInstance.InstanceId, _target.actorInstance.InstanceId, effectDmg.DmgType, true) * per;
                            dotParam.Add(param);
                        }
                        break;
                    case EWCGEffectType.ADD_SP:
                        {
                            WCGEffectAddSP effectSp = effectSerializeInfo[i].effectInfo as WCGEffectAddSP;
                            DotParameter param = new DotParameter();
                            // SP previews are raw amounts, neither clamped nor tied to current SP.
                            // The removal amount is positive, and EffectType tells the direction.
                            param.ParameterVale = effectSp.BasicValue + SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue * effectSp.Rate * 0.0001f;
                            param.EffectType = EWCGEffectType.ADD_SP;
                            param.DmgType = EWCGDmgType.NONE;
                            dotParam.Add(param);
                        }
                        break;
                    case EWCGEffectType.RMV_SP:
                        {
                            WCGEffectRemoveSP effectSp = effectSerializeInfo[i].effectInfo as WCGEffectRemoveSP;
                            DotParameter param = new DotParameter();
                            param.ParameterVale = effectSp.BasicValue + SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue * effectSp.Rate * 0.0001f;
                            param.EffectType = EWCGEffectType.RMV_SP;
                            param.DmgType = EWCGDmgType.NONE;
                            dotParam.Add(param);
                        }
                        break;
                    default:
                        break;
                }
            }

            return dotParam;
        }
        /// <summary>
        /// Shared filter for target selection and attribute reads: the entity exists and is not
        /// dead.
        /// </summary>
        private bool IsActorUsable(LogicEntity _actor)
        {
            return ((_actor != null) && !_actor.isActorDead);
        }

        /// <summary>
        /// 获得英雄属性
        /// </summary>
        /// <param name="_logic"></param>
        /// <param name="_heroID"></param>
        /// <param name="_attribute"></param>
        /// <returns></returns>
        public FP GetCurrentAttribute(LogicContext _logic, uint _heroID, EnumAttribute _attribute)
        {
            // Adds the actor's base property to the buff-property entity with the same instance
            // ID. A dead or missing actor still contributes its buff part, and with neither
            // present the result is 0.
            FP vale = 0;
            LogicEntity le = _logic.GetEntityWithActorInstanceInstanceId(_heroID);
            if (IsActorUsable(le))
                vale += le.actorInstance.Properties.GetPropertiesVale(_attribute);

            LogicEntity buff = _logic.GetEntityWithBuffProperties(_heroID);
            if (buff != null)
            {
                vale += buff.buffProperties.BuffActorProperties.GetPropertiesVale(_attribute);
            }

            return vale;
        }

        /// <summary>
        /// 根据属性从大到小排序
        /// </summary>
        /// <param name="_logic"></param>
        /// <param name="_attribute"></param>
        /// <param name="_relationTypeInstanceList"></param>
        private void SortMax(LogicContext _logic, EnumAttribute _attribute, ref List<uint> _relationTypeInstanceList)
        {
            // Sorts in descending order of the value from SortProperties, breaking ties by
            // ActorRef.Id descending. Every ID in the list must resolve to an entity.
            _relationTypeInstanceList.Sort(delegate (uint _id1, uint _id2)
            {
                var le1 = _logic.GetEntityWithActorInstanceInstanceId(_id1);
                var le2 = _logic.GetEntityWithActorInstanceInstanceId(_id2);
                FP vale1 = SortProperties(le1, _attribute);
                FP vale2 = SortProperties(le2, _attribute);

                if (vale1 > vale2)
                    return -1;
                else if (vale1 < vale2)
                    return 1;
                else
                {
                    if (le1.actorInstance.ActorRef.Id > le2.actorInstance.ActorRef.Id)
                        return -1;
                    else if (le1.actorInstance.ActorRef.Id < le2.actorInstance.ActorRef.Id)
                        return 1;
                    else
                        return 0;
                }

            });
        }

        /// <summary>
        /// 获得英雄属性
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_attribute"></param>
        /// <returns></returns>
        private FP SortProperties(LogicEntity _actor, EnumAttribute _attribute)
        {
            // hp and troops both read current HP, and anger reads current SP; each falls back to 0
            // when the component is missing. Every other attribute uses base properties without
            // buffs, unlike GetCurrentAttribute.
            FP vale = 0;
            switch (_attribute)
            {
                case EnumAttribute.hp:
                case EnumAttribute.troops:
                    if (_actor.hasActorHp)
                        vale = _actor.actorHp.Hp;
                    break;
                case EnumAttribute.anger:
                    if (_actor.hasActorSp)
                        vale = _actor.actorSp.Sp;
                    break;
                default:
                    vale = _actor.actorInstance.Properties.GetPropertiesVale(_attribute);
                    break;
            }

            return vale;
        }

        /// <summary>
        /// 获得属性百分比
        /// </summary>
        /// <param name="_actor"></param>
        /// <param name="_attribute"></param>
        /// <returns></returns>
        private FP GetPropertyRate(LogicEntity _actor, EnumAttribute _attribute)
        {
            // hp gives current HP over base HP, e.g. 600 of 1000 is 0.6. anger gives SP over 100.
            // Every other attribute gives 0.
            FP vale = 0;
            switch (_attribute)
            {
                case EnumAttribute.hp:
                    if (_actor.hasActorHp)
                        vale = _actor.actorHp.Hp / _actor.actorInstance.Properties.GetPropertiesVale(EnumAttribute.hp);
                    break;
                case EnumAttribute.anger:
                    if (_actor.hasActorSp)
                        vale = _actor.actorSp.Sp / 100;
                    break;
            }

            return vale;
        }

        /// <summary>
        /// 获得属性类型
        /// </summary>
        /// <param name="_logic"></param>
        /// <param name="_info"></param>
        /// <param name="_relationTypeInstanceList"></param>
        public void GetPropertyTypeActorList(LogicContext _logic, int _maxCount, StructSkillEffectTarInfo _info, ref List<uint> _relationTypeInstanceList)
        {
            // Each call narrows the list in place. GetRangeActorList applies several of these in
            // sequence, each on the survivors of the last.
            switch (_info.Type)
            {
                // Max keeps the top _maxCount. Min reverses that order, so ties come out with the
                // lower ActorRef.Id first.
                case EnumSkillEffectTarType.Max:
                    SortMax(_logic, _info.Attribute, ref _relationTypeInstanceList);
                    if (_maxCount < _relationTypeInstanceList.Count)
                    {
                        _relationTypeInstanceList.RemoveRange(_maxCount, _relationTypeInstanceList.Count - _maxCount);
                    }
                    break;
                case EnumSkillEffectTarType.Min:
                    SortMax(_logic, _info.Attribute, ref _relationTypeInstanceList);
                    _relationTypeInstanceList.Reverse();
                    if (_maxCount < _relationTypeInstanceList.Count)
                    {
                        _relationTypeInstanceList.RemoveRange(_maxCount, _relationTypeInstanceList.Count - _maxCount);
                    }
                    break;
                // Percent filters keep ratios strictly above or strictly below _info.Value. Value
                // filters compare base properties inclusively, so a value equal to the threshold
                // stays. Loops run backwards, so removing an entry does not shift the ones not yet
                // visited.
                case EnumSkillEffectTarType.MoreThanPercent:
                    for (int i = _relationTypeInstanceList.Count - 1; i >= 0; --i)
                    {
                        var le = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[i]);
                        FP vale = GetPropertyRate(le, _info.Attribute);
                        if (vale <= _info.Value)
                            _relationTypeInstanceList.Remove(_relationTypeInstanceList[i]);
                    }
                    break;
                case EnumSkillEffectTarType.LessThanPercent:
                    for (int i = _relationTypeInstanceList.Count - 1; i >= 0; --i)
                    {
                        var le = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[i]);
                        FP vale = GetPropertyRate(le, _info.Attribute);
                        if (vale >= _info.Value)
                            _relationTypeInstanceList.Remove(_relationTypeInstanceList[i]);
                    }
                    break;
                case EnumSkillEffectTarType.MoreThanValue:
                    for (int i = _relationTypeInstanceList.Count - 1; i >= 0; --i)
                    {
                        var le = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[i]);
                        if (le.actorInstance.Properties.GetPropertiesVale(_info.Attribute) < _info.Value)
                            _relationTypeInstanceList.Remove(_relationTypeInstanceList[i]);
                    }
                    break;
                case EnumSkillEffectTarType.LessThanValue:
                    for (int i = _relationTypeInstanceList.Count - 1; i >= 0; --i)
                    {
                        var le = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[i]);
                        if (le.actorInstance.Properties.GetPropertiesVale(_info.Attribute) > _info.Value)
                            _relationTypeInstanceList.Remove(_relationTypeInstanceList[i]);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获得查询关系类型
        /// </summary>
        /// <param name="_logic"></param>
        /// <param name="_caster"></param>
        /// <param name="_effectObj"></param>
        /// <param name="_relationTypeInstanceList"></param>
        public void GetRelationTypeActorList(LogicContext _logic, LogicEntity _caster, SLGGame.RefData.Effect _effectObj, ref List<uint> _relationTypeInstanceList)
        {
            // Cleared first, so the caller's list ends up holding only this relation's heroes.
            // Only HERO entities are considered, and an unknown relation leaves it empty.
            _relationTypeInstanceList.Clear();

            switch (_effectObj.RelationType)
            {
                // ALLY means same side and same battleground, with the caster excluded by
                // reference. SELFALLY below is the same set with the caster included.
                case EnumETRelationType.ALLY:
                    var allys = _logic.GetEntitiesWithActorType(EnumActorType.HERO);
                    foreach (var ally in allys)
                    {
                        if (!IsActorUsable(ally))
                            continue;

                        if (ally.actorInstance.Comp != _caster.actorInstance.Comp || ally.actorInstance.BattlegroundID != _caster.actorInstance.BattlegroundID)
                            continue;

                        if (ReferenceEquals(_caster, ally))
                            continue;

                        _relationTypeInstanceList.Add(ally.actorInstance.InstanceId);
                    }
                    break;
                case EnumETRelationType.ENEMY:
                    // The ActorIdToRocketCar actor gets no enemy targets at all while a city wall
                    // exists.
                    if (_caster.actorInstance.ActorRef.Id == SLGGame.RefData.GeneralTable.Instance.ActorIdToRocketCar && _logic.hasCityWall)
                        return;
                    var enmeys = _logic.GetEntitiesWithActorType(EnumActorType.HERO);
                    foreach (var enemy in enmeys)
                    {
                        if (!IsActorUsable(enemy))
                            continue;

                        // Enemy defenders count only on the current battleground; enemy attackers
                        // count on any battleground.
                        if (enemy.actorInstance.Comp == _caster.actorInstance.Comp)
                            continue;

                        if (enemy.actorInstance.Comp == Comp.Defender)
                        {
                            if (enemy.actorInstance.BattlegroundID == _logic.battleGroundState.CurBattleGround)
                            {
                                _relationTypeInstanceList.Add(enemy.actorInstance.InstanceId);
                            }
                        }
                        else
                        {
                            _relationTypeInstanceList.Add(enemy.actorInstance.InstanceId);
                        }
                    }
                    break;
                case EnumETRelationType.SELF:
                    if (IsActorUsable(_caster))
                        _relationTypeInstanceList.Add(_caster.actorInstance.InstanceId);
                    break;
                case EnumETRelationType.SELFALLY:
                    var selfAllys = _logic.GetEntitiesWithActorType(EnumActorType.HERO);
                    foreach (var ally in selfAllys)
                    {
                        if (!IsActorUsable(ally))
                            continue;

                        if (ally.actorInstance.Comp != _caster.actorInstance.Comp || ally.actorInstance.BattlegroundID != _caster.actorInstance.BattlegroundID)
                            continue;

                        _relationTypeInstanceList.Add(ally.actorInstance.InstanceId);
                    }
                    break;
            }
        }

        /// <summary>
        /// 获取范围类型
        /// </summary>
        /// <param name="_contexts"></param>
        /// <param name="_caster"></param>
        /// <param name="_target"></param>
        /// <param name="_effectObj"></param>
        /// <param name="_targetInstanceList"></param>
        public void GetRangeActorList(Contexts _contexts, LogicEntity _caster, LogicEntity _target, SLGGame.RefData.Effect _effectObj, ref List<uint> _targetInstanceList)
        {
            var logic = _contexts.logic;
            var meta = _contexts.meta;
            // Starts empty. The relation lookups below clear it again before filling it.
            _targetInstanceList.Clear();

            switch (_effectObj.RangeType)
            {
                case EnumRangeType.SINGLE:
                    // SINGLE returns right after adding the caster or the target, skipping the
                    // sort, shuffle and trim. Any other RangePos falls through with an empty list.
                    if (_effectObj.RangePos == EnumRangePos.INS || _effectObj.RangePos == EnumRangePos.INS_POS)
                    {
                        if (IsActorUsable(_caster))
                            _targetInstanceList.Add(_caster.actorInstance.InstanceId);
                        return;
                    }
                    else if (_effectObj.RangePos == EnumRangePos.TAR || _effectObj.RangePos == EnumRangePos.TAR_POS)
                    {
                        if (IsActorUsable(_target))
                            _targetInstanceList.Add(_target.actorInstance.InstanceId);
                        return;
                    }
                    break;
                case EnumRangeType.BACKROW:
                    GetRelationTypeActorList(logic, _caster, _effectObj, ref _targetInstanceList);
                    // BACKROW keeps only Ranged heroes and FRONTROW only Melee heroes. IDs that no
                    // longer resolve to an entity stay in the list.
                    for (var i = _targetInstanceList.Count - 1; i >= 0; --i)
                    {
                        var le = logic.GetEntityWithActorInstanceInstanceId(_targetInstanceList[i]);
                        if (le != null && le.actorInstance.ActorRef.HeroAttackType != EnumHeroAttackType.Ranged)
                            _targetInstanceList.Remove(_targetInstanceList[i]);
                    }

                    // WithoutTarget runs before the property filters, so the caster's current
                    // attack target is already out when Max or Min picks.
                    if (_effectObj.WithoutTarget)
                    {
                        WithoutTarget(_caster, ref _targetInstanceList);
                    }

                    // Every property filter gets EffectTargetCount as its limit, so Max and Min
                    // cut to that size.
                    for (int i = 0; i < _effectObj.TarInfoListLength; ++i)
                    {
                        GetPropertyTypeActorList(logic, _effectObj.EffectTargetCount, _effectObj.TarInfoList(i).Value, ref _targetInstanceList);
                    }
                    break;
                case EnumRangeType.FRONTROW:
                    GetRelationTypeActorList(logic, _caster, _effectObj, ref _targetInstanceList);
                    for (var i = _targetInstanceList.Count - 1; i >= 0; --i)
                    {
                        var le = logic.GetEntityWithActorInstanceInstanceId(_targetInstanceList[i]);
                        if (le != null && le.actorInstance.ActorRef.HeroAttackType != EnumHeroAttackType.Melee)
                            _targetInstanceList.Remove(_targetInstanceList[i]);
                    }

                    if (_effectObj.WithoutTarget)
                    {
                        WithoutTarget(_caster, ref _targetInstanceList);
                    }

                    for (int i = 0; i < _effectObj.TarInfoListLength; ++i)
                    {
                        GetPropertyTypeActorList(logic, _effectObj.EffectTargetCount, _effectObj.TarInfoList(i).Value, ref _targetInstanceList);
                    }
                    break;
                case EnumRangeType.ALL:
                    GetRelationTypeActorList(logic, _caster, _effectObj, ref _targetInstanceList);
                    if (_effectObj.WithoutTarget)
                    {
                        WithoutTarget(_caster, ref _targetInstanceList);
                    }

                    for (int i = 0; i < _effectObj.TarInfoListLength; ++i)
                    {
                        GetPropertyTypeActorList(logic, _effectObj.EffectTargetCount, _effectObj.TarInfoList(i).Value, ref _targetInstanceList);
                    }
                    break;
                default:
                    break;
            }

            //排序相对来说比较稳定
            _targetInstanceList.Sort(delegate (uint _id1, uint _id2)
            {
                // Every ID must resolve to an entity here. The descending ActorRef.Id order is the
                // fixed starting point for the shuffle below.
                var le1 = logic.GetEntityWithActorInstanceInstanceId(_id1);
                var le2 = logic.GetEntityWithActorInstanceInstanceId(_id2);
                if (le1.actorInstance.ActorRef.Id > le2.actorInstance.ActorRef.Id)
                    return -1;
                else if (le1.actorInstance.ActorRef.Id < le2.actorInstance.ActorRef.Id)
                    return 1;
                else
                    return 0;
            });

            // Trimming happens only when there are more candidates than EffectTargetCount. Each
            // position swaps with a random index, then the tail is dropped; e.g. 5 candidates with
            // a count of 2 keep the first 2 after shuffling. rand is drawn once per candidate, and
            // only in this case, so lists already cut by Max or Min are not reshuffled.
            if (_effectObj.EffectTargetCount < _targetInstanceList.Count)
            {
                for (int i = 0; i < _targetInstanceList.Count; ++i)
                {
                    int index = (int)(meta.service.I.rand() % _targetInstanceList.Count);
                    if (index != i)
                    {
                        uint temp = _targetInstanceList[i];
                        _targetInstanceList[i] = _targetInstanceList[index];
                        _targetInstanceList[index] = temp;
                    }
                }
                _targetInstanceList.RemoveRange(_effectObj.EffectTargetCount, _targetInstanceList.Count - _effectObj.EffectTargetCount);
            }
        }

        /// <summary>
        /// 例外处理
        /// </summary>
        /// <param name="_caster"></param>
        /// <param name="_targetInstanceList"></param>
        private void WithoutTarget(LogicEntity _caster, ref List<uint> _targetInstanceList)
        {
            // Nothing happens without an attack target component, with target ID 0, or with an
            // empty list. Otherwise the first matching ID is removed.
            if (!_caster.hasAttacktarget || _caster.attacktarget.AttackTargetId == 0u)
                return;

            if (_targetInstanceList == null || _targetInstanceList.Count == 0)
                return;

            _targetInstanceList.Remove(_caster.attacktarget.AttackTargetId);
        }
    }

}
