using System;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Battle helpers held by Services: actor ids, wounds and bullets, the damage formula with
    /// crit and dodge, and the formation positions.
    /// </summary>
    public class BattleUtils
    {
        public static readonly FP GROUND_HEIGHT = 0;
        public static readonly int ProcessorCount = Environment.ProcessorCount;

        private uint _m_actorSid;
        private int _m_bulletSid;

        /// <summary>
        /// Player skill tables key a skill as type * 100 + level.
        /// </summary>
        public static int GetPlayerSkillID(int _skillType, int _skillLvl)
        {
            return _skillType * 100 + _skillLvl;
        }

        /// <summary>
        /// Sids count up from 1 in the order actors are made, so a replay that draws as many sids
        /// as the record holds actors goes on with the same numbers.
        /// </summary>
        public uint GetNewActorSid()
        {
            return ++_m_actorSid;
        }

        public void CreateWoundComponent(LogicContext _logic, int _skillID, Effect _effect, int _damage, uint _attackId, uint _injuredId, int _attackRefId, EWCGSpecialHurtTipType _hurtType)
        {
            _logic.CreateEntity().AddWound(_damage, _skillID, _effect, _attackId, _injuredId, _attackRefId, _hurtType);
        }

        /// <summary>
        /// A bullet starts at the caster's centre height and flies at the target's.
        /// </summary>
        public void CreateBulletComponent(LogicContext _logic, uint _casterId, uint _targetId, int _bulletId, int _skillRefId, bool _isCastSkill)
        {
            var caster = _logic.GetEntityWithActorInstanceInstanceId(_casterId);
            var target = _logic.GetEntityWithActorInstanceInstanceId(_targetId);
            if (caster == null || target == null)
            {
                return;
            }
            var casterRef = caster.actorInstance.ActorRef;
            var targetRef = target.actorInstance.ActorRef;
            TSVector begin = caster.position.PosV3 + new TSVector(0, casterRef.CenterHeight, 0);
            TSVector end = target.position.PosV3 + new TSVector(0, targetRef.CenterHeight, 0);
            var e = _logic.CreateEntity();
            e.AddBulletInstance(++_m_bulletSid, BulletTable.BulletsByKey(_bulletId), _skillRefId, (FP)0.1f, casterRef, caster.actorInstance.GetRadius(), _casterId,
                targetRef, target.actorInstance.GetRadius(), _targetId, _logic.time.Time, begin, end, _isCastSkill);
            e.AddPosition(begin.ToTSVector2(), begin, begin.ToTSVector2());
            TSVector dir = end - begin;
            e.AddDirection(dir.x, dir.y, dir.z);
        }

        /// <summary>
        /// Damage of one hit before the effect's rates, crit and fixes. Hero and soldier attack
        /// meet hero and soldier defence; the soldiers' share follows the troop curve of the
        /// General table (slope * troops + displacement) ^ index, as the heal formula does. The
        /// result is attack * attack / (attack + defence), scaled by the force, intellect and
        /// physique coefficients, by the bonus/reduction pairs of both sides and by the restraint
        /// of the target's soldiers.
        /// </summary>
        public FP CalculateHarmValue(Contexts _contexts, uint _casterId, uint _targetId, EWCGDmgType _dmgType, bool _isSkill)
        {
            var logic = _contexts.logic;
            var su = _contexts.meta.service.I.SkillUtils;
            var g = GeneralTable.Instance;
            bool magic = _dmgType == EWCGDmgType.MAGIC;

            FP heroAtk = su.GetCurrentAttribute(logic, _casterId, magic ? EnumAttribute.heroMagAtk : EnumAttribute.heroPhyAtk);
            FP soldierAtk = su.GetCurrentAttribute(logic, _casterId, magic ? EnumAttribute.soldierMagAtk : EnumAttribute.soldierPhyAtk);
            FP heroDef = su.GetCurrentAttribute(logic, _targetId, magic ? EnumAttribute.heroMagDef : EnumAttribute.heroPhyDef);
            FP soldierDef = su.GetCurrentAttribute(logic, _targetId, magic ? EnumAttribute.soldierMagDef : EnumAttribute.soldierPhyDef);

            FP attack = heroAtk * g.AttackCorrectionParameter + soldierAtk * TroopFactor(logic, su, _casterId);
            FP defence = heroDef * g.DefenceCorrectionParameter + soldierDef * TroopFactor(logic, su, _targetId);
            if (attack <= 0)
            {
                return 0;
            }
            FP dmg = attack * attack / (attack + TSMath.Max(defence, 0));

            FP add = su.GetCurrentAttribute(logic, _casterId, EnumAttribute.physique) * g.PhysiqueDamageAdditionCoefficient;
            FP reduce = su.GetCurrentAttribute(logic, _targetId, EnumAttribute.physique) * g.PhysiqueDamageReductionCoefficient;
            if (magic)
            {
                add += su.GetCurrentAttribute(logic, _casterId, EnumAttribute.intellect) * g.IntellectDamageAdditionCoefficient;
                reduce += su.GetCurrentAttribute(logic, _targetId, EnumAttribute.intellect) * g.IntellectDamageReductionCoefficient;
            }
            else
            {
                add += su.GetCurrentAttribute(logic, _casterId, EnumAttribute.strength) * g.StrengthDamageAdditionCoefficient;
                reduce += su.GetCurrentAttribute(logic, _targetId, EnumAttribute.strength) * g.StrengthDamageReductionCoefficient;
            }
            dmg = dmg * (1 + TSMath.Max(add, 0)) / (1 + TSMath.Max(reduce, 0));

            dmg *= Rate(su, logic, _casterId, _targetId, magic ? EnumAttribute.magicDmgBounus : EnumAttribute.physDmgBounus, magic ? EnumAttribute.magicDmgReduction : EnumAttribute.physDmgReduction);
            dmg *= Rate(su, logic, _casterId, _targetId, _isSkill ? EnumAttribute.skillDmgBounus : EnumAttribute.normalAtkDmgBounus, _isSkill ? EnumAttribute.skillDmgReduction : EnumAttribute.normalAtkDmgReduction);
            dmg *= Rate(su, logic, _casterId, _targetId, EnumAttribute.finalDmgBounus, EnumAttribute.finalDmgReduction);
            if (IsRestrained(logic, _casterId, _targetId))
            {
                dmg *= 1 - (FP)g.RestraintReductionCoefficient;
            }
            return dmg * g.DamageCorrectionParameter;
        }

        /// <summary>
        /// Whether the target's soldiers restrain the caster's kind (SoliderDoc.Restrain): the
        /// caster's damage then drops by the General table's restraint coefficient.
        /// </summary>
        private static bool IsRestrained(LogicContext _logic, uint _casterId, uint _targetId)
        {
            var caster = _logic.GetEntityWithActorInstanceInstanceId(_casterId);
            var target = _logic.GetEntityWithActorInstanceInstanceId(_targetId);
            if (caster == null || target == null)
            {
                return false;
            }
            SoliderDoc doc = SoliderDocTable.SoliderDocsByKey(target.actorInstance.ArmyRefID);
            if (doc.ByteBuffer == null)
            {
                return false;
            }
            for (int i = 0; i < doc.RestrainLength; i++)
            {
                if (doc.Restrain(i) == caster.actorInstance.ActorRef.ArmyKindtype)
                {
                    return true;
                }
            }
            return false;
        }

        private static FP TroopFactor(LogicContext _logic, SkillUtils _su, uint _id)
        {
            var e = _logic.GetEntityWithActorInstanceInstanceId(_id);
            FP soldierHp = _su.GetCurrentAttribute(_logic, _id, EnumAttribute.soldierHp);
            if (e == null || !e.hasActorHp || soldierHp <= 0)
            {
                return 0;
            }
            var g = GeneralTable.Instance;
            FP troops = e.actorHp.Hp / soldierHp;
            FP b = g.ForceSlopeParameter * troops + g.ForceDisplacementParameter;
            return b <= 0 ? 0 : TSMath.Pow(b, g.ForceIndexParameter);
        }

        private static FP Rate(SkillUtils _su, LogicContext _logic, uint _casterId, uint _targetId, EnumAttribute _bonus, EnumAttribute _reduction)
        {
            return TSMath.Max(1 + _su.GetCurrentAttribute(_logic, _casterId, _bonus) - _su.GetCurrentAttribute(_logic, _targetId, _reduction), 0);
        }

        /// <summary>
        /// Crit chance is the caster's crit less the target's crit resistance; a crit multiplies
        /// the damage by the caster's crit damage rate (at least 1) and turns a skill tip into CRIT.
        /// </summary>
        public FP CritCalculation(Contexts _contexts, FP _critValue, FP _critDamagePer, FP _critResist, Effect _effect, FP _dmg, ref EWCGSpecialHurtTipType _hurtType)
        {
            FP chance = _critValue - _critResist;
            if (chance <= 0)
            {
                return _dmg;
            }
            long roll = _contexts.meta.service.I.rand() % 10000;
            if (roll >= (long)(chance * 10000))
            {
                return _dmg;
            }
            if (_hurtType == EWCGSpecialHurtTipType.Skill)
            {
                _hurtType = EWCGSpecialHurtTipType.CRIT;
            }
            return _dmg * TSMath.Max(_critDamagePer, 1);
        }

        /// <summary>
        /// Dodge chance is the target's dodge less the caster's precision.
        /// </summary>
        public bool IsDodge(Contexts _contexts, FP _percision, FP _dodge, Effect _effect)
        {
            FP chance = _dodge - _percision;
            if (chance <= 0)
            {
                return false;
            }
            return _contexts.meta.service.I.rand() % 10000 < (long)(chance * 10000);
        }

        /// <summary>
        /// Where an attacker waits before fighting wave _battleGround + 1: its birth slot moved up
        /// by that many battlegrounds.
        /// </summary>
        public TSVector2 GetPreparePos(TSVector2 _birthPos, int _battleGround)
        {
            return new TSVector2(_birthPos.x, _birthPos.y + DMBattleConstant.BattleGroundDistance * _battleGround);
        }

        /// <summary>
        /// Soldiers stand in rows of three behind their hero (behind is -y for the attacker).
        /// </summary>
        public TSVector2 GetGridPos(int _count, int _index, TSVector2 _center, bool _isAttacker)
        {
            int row = _index / 3 + 1;
            int col = _index % 3 - 1;
            FP back = _isAttacker ? -row : row;
            return new TSVector2(_center.x + col, _center.y + back);
        }

        /// <summary>
        /// The six pieces of a wall stand in a line along it.
        /// </summary>
        public TSVector2 GetDeadmanPos(int _index, TSVector2 _birthPos)
        {
            return new TSVector2(_birthPos.x + (_index * 2 - 5), _birthPos.y);
        }
    }
}
