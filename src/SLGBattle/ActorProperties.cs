/*
 * Holds one actor's battle stats, mostly as TrueSync FP fixed-point values with a few ints, and
 * lets callers overwrite, add to or read any stat chosen by an EnumAttribute value. All four
 * switch methods cover the same thirty attributes: hp, anger, troops, the three base stats, hero
 * and soldier attack and defense, and the dodge, crit, precision and damage bonus or reduction
 * values. One method reports which of these count as percentage stats. An attribute without a case
 * is ignored when written and reads back as zero.
 */
using System;
using SLGGame.RefData;
using SLGGame;
using UnityEngine;
using static UnityEngine.GraphicsBuffer;
using System.Security.Policy;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Fields are public and mutable, and the methods below write straight into them with no
    /// clamping. A caller adding a large negative value can therefore push Hp or Troops below zero.
    /// </summary>
    [Serializable]
    public class ActorProperties
    {
        //突脸组件上（主角属性面板上）的数据,应该只需要血量和怒气
        public FP Hp;//英雄当前生命值
        /// <summary>
        /// ActiveSkillID, AtkRange, AtkSpeed, MoveSpeed and MaxTroops have no case in any switch
        /// below, so they can only be set and read directly.
        /// </summary>
        public int ActiveSkillID;//英雄可释放的技能ID（普攻是0，技能是1，2，3，4）
        public int AtkRange;//英雄攻击范围
        public FP AtkSpeed;//英雄攻速
        public FP MoveSpeed;//英雄移速
        /// <summary>
        /// Anger is an int, so both setters drop the fraction of any value written to it; see the
        /// examples in the methods below.
        /// </summary>
        public int Anger;//（主角）当前怒气
        /// <summary>
        /// No method here compares Troops with MaxTroops, so adding troops can take Troops above
        /// this cap.
        /// </summary>
        public int MaxTroops;//英雄带兵上限
        public int Troops;//英雄当前带兵数

        /// <summary>
        /// From here down every stat is FP, so the float given to SetPropertiesVale is converted to
        /// FP on assignment, and AddPropertiesVale sums FP values with no float step.
        /// </summary>
        public FP Strength;       // 力量
        public FP Intellect;       // 智力
        public FP Physique;      // 敏捷
        public FP HeroPhyAtk;         // 英雄物攻
        public FP HeroMagAtk;         // 英雄法攻
        public FP HeroPhyDef;       // 英雄物防
        public FP HeroMagDef;       // 英雄法防
        /// <summary>
        /// Dodge, crit, precision, crit resist and crit damage, together with the ten bonus and
        /// reduction fields, are the fifteen attributes for which IsPropertiesPercent returns true.
        /// </summary>
        public FP DodgeValue;          // 闪避
        public FP CritValue;     // 暴击
        public FP PercisionValue;    // 命中
        public FP CritResistValue;           // 暴抗
        public FP CritDamagePer;          // 暴伤倍率
        public FP SoldierHp;        // 兵种生命
        public FP SoldierPhyAtk;          // 兵种物攻
        public FP SoldierMagAtk; // 兵种法攻
        public FP SoldierPhyDef;         // 兵种物防
        public FP SoldierMagDef;         // 兵种法防
        /// <summary>
        /// Each bonus field is paired with the reduction field after it, and each has its own
        /// EnumAttribute case in every switch.
        /// </summary>
        public FP PhysDmgBounus;    // 伤害加成
        public FP PhysDmgReduction;    // 物理伤害减免
        public FP MagicDmgBounus;    // 伤害加成
        public FP MagicDmgReduction; // 魔法伤害减免
        public FP NormalAtkDmgBounus;  // 伤害加成
        public FP NormalAtkDmgReduction; // 普攻伤害减免
        public FP SkillDmgBounus;    // 技能伤害加成
        public FP SkillDmgReduction;    // 技能伤害减免
        public FP FinalDmgBounus;   // 最终伤害加成
        public FP FinalDmgReduction;   // 最终伤害减免

        /// <summary>
        /// Overwrites one stat with a float. For the two int fields the float is cast, which
        /// truncates toward zero: 12.9 becomes 12 and -1.5 becomes -1. There is no default branch,
        /// so an attribute without a case leaves every field unchanged.
        /// </summary>
        public void SetPropertiesVale(EnumAttribute _type ,float _vale)
        {
            switch(_type)
            {
                case SLGGame.RefData.EnumAttribute.hp:
                    // The float is converted to FP here and stored at FP's fixed-point precision.
                    Hp = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.anger:
                    // The cast truncates, so writing anger 3.99 stores 3.
                    Anger = (int)_vale;
                    break;
                case SLGGame.RefData.EnumAttribute.strength:
                    Strength = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.intellect:
                    Intellect = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.physique:
                    Physique = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.troops:
                    // Troops truncates the same way as anger: 49.9 stores 49.
                    Troops = (int)_vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroPhyAtk:
                    HeroPhyAtk = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroMagAtk:
                    HeroMagAtk = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroPhyDef:
                    HeroPhyDef = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroMagDef:
                    HeroMagDef = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.dodgeValue:
                    DodgeValue = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.critValue:
                    CritValue = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.critResistValue:
                    CritResistValue = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.percisionValue:
                    PercisionValue = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.critDamagePer:
                    CritDamagePer = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierHp:
                    SoldierHp = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierPhyAtk:
                    SoldierPhyAtk = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierMagAtk:
                    SoldierMagAtk = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierPhyDef:
                    SoldierPhyDef = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierMagDef:
                    SoldierMagDef = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.physDmgBounus:
                    PhysDmgBounus = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.physDmgReduction:
                    PhysDmgReduction = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.magicDmgBounus:
                    MagicDmgBounus = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.magicDmgReduction:
                    MagicDmgReduction = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.normalAtkDmgBounus:
                    NormalAtkDmgBounus = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.normalAtkDmgReduction:
                    NormalAtkDmgReduction = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.skillDmgBounus:
                    SkillDmgBounus = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.skillDmgReduction:
                    SkillDmgReduction = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.finalDmgBounus:
                    FinalDmgBounus = _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.finalDmgReduction:
                    FinalDmgReduction = _vale;
                    break;
            }
        }

        /// <summary>
        /// Classifies an attribute by returning true only for the fifteen rate-style cases grouped
        /// last. The fifteen flat stats grouped first return false, and so does any attribute with
        /// no case.
        /// </summary>
        public bool IsPropertiesPercent(EnumAttribute _type)
        {
            switch (_type)
            {
                // The default label is listed first, but C# picks the matching case regardless of
                // order, so only values with no case land here.
                default:
                    return false;

                case SLGGame.RefData.EnumAttribute.strength:
                case SLGGame.RefData.EnumAttribute.intellect:
                case SLGGame.RefData.EnumAttribute.physique:
                case SLGGame.RefData.EnumAttribute.troops:
                case SLGGame.RefData.EnumAttribute.heroPhyAtk:
                case SLGGame.RefData.EnumAttribute.heroMagAtk:
                case SLGGame.RefData.EnumAttribute.heroPhyDef:
                case SLGGame.RefData.EnumAttribute.heroMagDef:
                case SLGGame.RefData.EnumAttribute.hp:
                case SLGGame.RefData.EnumAttribute.anger:
                case SLGGame.RefData.EnumAttribute.soldierHp:
                case SLGGame.RefData.EnumAttribute.soldierPhyAtk:
                case SLGGame.RefData.EnumAttribute.soldierMagAtk:
                case SLGGame.RefData.EnumAttribute.soldierPhyDef:
                case SLGGame.RefData.EnumAttribute.soldierMagDef:
                    return false;

                case SLGGame.RefData.EnumAttribute.dodgeValue:
                case SLGGame.RefData.EnumAttribute.critValue:
                case SLGGame.RefData.EnumAttribute.percisionValue:
                case SLGGame.RefData.EnumAttribute.critResistValue:
                case SLGGame.RefData.EnumAttribute.critDamagePer:
                case SLGGame.RefData.EnumAttribute.physDmgBounus:
                case SLGGame.RefData.EnumAttribute.physDmgReduction:
                case SLGGame.RefData.EnumAttribute.magicDmgBounus:
                case SLGGame.RefData.EnumAttribute.magicDmgReduction:
                case SLGGame.RefData.EnumAttribute.normalAtkDmgBounus:
                case SLGGame.RefData.EnumAttribute.normalAtkDmgReduction:
                case SLGGame.RefData.EnumAttribute.skillDmgBounus:
                case SLGGame.RefData.EnumAttribute.skillDmgReduction:
                case SLGGame.RefData.EnumAttribute.finalDmgBounus:
                case SLGGame.RefData.EnumAttribute.finalDmgReduction:
                    return true;
            }
        }

        /// <summary>
        /// Adds a signed FP delta to one stat, so a negative delta lowers it: Hp 100 with -30
        /// leaves 70. As in the setter, an attribute without a case changes nothing.
        /// </summary>
        public void AddPropertiesVale(EnumAttribute _type, FP _vale)
        {
            switch (_type)
            {
                case SLGGame.RefData.EnumAttribute.hp:
                    // Hp has no lower or upper bound here: Hp 20 with -50 leaves -30.
                    Hp = Hp + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.anger:
                    // The delta is converted to int before adding, so its fraction is lost: Anger
                    // 10 plus 2.7 gives 12, and repeated deltas of 0.5 add nothing at all.
                    Anger = Anger + (int)_vale;
                    break;
                case SLGGame.RefData.EnumAttribute.strength:
                    Strength = Strength + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.intellect:
                    Intellect = Intellect + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.physique:
                    Physique = Physique + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.troops:
                    // Troops uses the same int conversion, so repeated deltas below one never
                    // change Troops.
                    Troops = Troops + (int)_vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroPhyAtk:
                    HeroPhyAtk = HeroPhyAtk + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroMagAtk:
                    HeroMagAtk = HeroMagAtk + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroPhyDef:
                    HeroPhyDef = HeroPhyDef + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.heroMagDef:
                    HeroMagDef = HeroMagDef + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.dodgeValue:
                    DodgeValue = DodgeValue + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.critValue:
                    CritValue = CritValue + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.critResistValue:
                    CritResistValue = CritResistValue + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.percisionValue:
                    PercisionValue = PercisionValue + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.critDamagePer:
                    // Crit damage is accumulated like the other rate stats: 1.5 plus 0.2 gives
                    // 1.7, using whatever scale the caller writes.
                    CritDamagePer = CritDamagePer + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierHp:
                    SoldierHp = SoldierHp + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierPhyAtk:
                    SoldierPhyAtk = SoldierPhyAtk + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierMagAtk:
                    SoldierMagAtk = SoldierMagAtk + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierPhyDef:
                    SoldierPhyDef = SoldierPhyDef + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.soldierMagDef:
                    SoldierMagDef = SoldierMagDef + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.physDmgBounus:
                    PhysDmgBounus = PhysDmgBounus + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.physDmgReduction:
                    PhysDmgReduction = PhysDmgReduction + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.magicDmgBounus:
                    MagicDmgBounus = MagicDmgBounus + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.magicDmgReduction:
                    MagicDmgReduction = MagicDmgReduction + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.normalAtkDmgBounus:
                    NormalAtkDmgBounus = NormalAtkDmgBounus + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.normalAtkDmgReduction:
                    NormalAtkDmgReduction = NormalAtkDmgReduction + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.skillDmgBounus:
                    SkillDmgBounus = SkillDmgBounus + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.skillDmgReduction:
                    SkillDmgReduction = SkillDmgReduction + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.finalDmgBounus:
                    FinalDmgBounus = FinalDmgBounus + _vale;
                    break;
                case SLGGame.RefData.EnumAttribute.finalDmgReduction:
                    FinalDmgReduction = FinalDmgReduction + _vale;
                    break;
            }
        }

        /// <summary>
        /// Reads one stat as FP. The int fields are widened to FP, so anger 12 reads as 12.
        /// Attributes without a case return 0, which a caller cannot tell apart from a stat that is
        /// really zero.
        /// </summary>
        public FP GetPropertiesVale(EnumAttribute _type)
        {
            switch (_type)
            {
                default:
                    // The literal 0 is converted to FP through FP's implicit conversion from int.
                    return 0;
                case SLGGame.RefData.EnumAttribute.hp:
                    return Hp;
                case SLGGame.RefData.EnumAttribute.anger:
                    // Anger, and Troops below, convert from int to FP implicitly, so no fraction
                    // can appear in what they return.
                    return Anger;
                case SLGGame.RefData.EnumAttribute.strength:
                    return Strength;
                case SLGGame.RefData.EnumAttribute.intellect:
                    return Intellect;
                case SLGGame.RefData.EnumAttribute.physique:
                    return Physique;
                case SLGGame.RefData.EnumAttribute.troops:
                    return Troops;
                case SLGGame.RefData.EnumAttribute.heroPhyAtk:
                    return HeroPhyAtk;
                case SLGGame.RefData.EnumAttribute.heroMagAtk:
                    return HeroMagAtk;
                case SLGGame.RefData.EnumAttribute.heroPhyDef:
                    return HeroPhyDef;
                case SLGGame.RefData.EnumAttribute.heroMagDef:
                    return HeroMagDef;
                case SLGGame.RefData.EnumAttribute.dodgeValue:
                    return DodgeValue;
                case SLGGame.RefData.EnumAttribute.critValue:
                    return CritValue;
                case SLGGame.RefData.EnumAttribute.critResistValue:
                    return CritResistValue;
                case SLGGame.RefData.EnumAttribute.percisionValue:
                    return PercisionValue;
                case SLGGame.RefData.EnumAttribute.critDamagePer:
                    return CritDamagePer;
                case SLGGame.RefData.EnumAttribute.soldierHp:
                    return SoldierHp;
                case SLGGame.RefData.EnumAttribute.soldierPhyAtk:
                    return SoldierPhyAtk;
                case SLGGame.RefData.EnumAttribute.soldierMagAtk:
                    return SoldierMagAtk;
                case SLGGame.RefData.EnumAttribute.soldierPhyDef:
                    return SoldierPhyDef;
                case SLGGame.RefData.EnumAttribute.soldierMagDef:
                    return SoldierMagDef;
                case SLGGame.RefData.EnumAttribute.physDmgBounus:
                    return PhysDmgBounus;
                case SLGGame.RefData.EnumAttribute.physDmgReduction:
                    return PhysDmgReduction;
                case SLGGame.RefData.EnumAttribute.magicDmgBounus:
                    return MagicDmgBounus;
                case SLGGame.RefData.EnumAttribute.magicDmgReduction:
                    return MagicDmgReduction;
                case SLGGame.RefData.EnumAttribute.normalAtkDmgBounus:
                    return NormalAtkDmgBounus;
                case SLGGame.RefData.EnumAttribute.normalAtkDmgReduction:
                    return NormalAtkDmgReduction;
                case SLGGame.RefData.EnumAttribute.skillDmgBounus:
                    return SkillDmgBounus;
                case SLGGame.RefData.EnumAttribute.skillDmgReduction:
                    return SkillDmgReduction;
                case SLGGame.RefData.EnumAttribute.finalDmgBounus:
                    return FinalDmgBounus;
                case SLGGame.RefData.EnumAttribute.finalDmgReduction:
                    return FinalDmgReduction;
            }
        }
    }
}
