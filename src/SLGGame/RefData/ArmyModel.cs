namespace SLGGame.RefData
{
    /// <summary>
    /// 兵种类型
    /// </summary>
    public enum EnumArmyKindType : sbyte
    {
        /// <summary>
        /// Troop kinds stored as sbyte, with explicit values 0 to 5.
        /// </summary>
        None =0,
        /// <summary>
        /// 矮人
        /// </summary>
        Dwarf =1,
        /// <summary>
        /// 劫掠者
        /// </summary>
        Raider =2,
        /// <summary>
        /// 双翼
        /// </summary>
        Wing = 3,
        /// <summary>
        /// 弓箭兵
        /// </summary>
        Archer = 4,
        /// <summary>
        /// 女巫
		/// </summary>
		Witch = 5,
    }

    /// <summary>
    /// Attribute ids 1 to 41, stored as sbyte, so at most 127 ids fit. Values are explicit, so new
    /// attributes take 42 and up.
    /// </summary>
    public enum EnumAttribute : sbyte
    {
        None  =0,
        /// <summary>
        /// 力量
        /// </summary>
        strength = 1,
        /// <summary>
        /// 智力
        /// </summary>
        intellect = 2,
        /// <summary>
        /// 体魄
        /// </summary>
        physique = 3,
        /// <summary>
        /// 政略
        /// </summary>
        politics = 4,
        /// <summary>
        /// 魅力
        /// </summary>
        charm =5,
        /// <summary>
        /// 带兵
        /// </summary>
        troops=6,
        /// <summary>
        /// 物攻
        /// </summary>
        heroPhyAtk=7,
        /// <summary>
        /// 魔攻
        /// </summary>
        heroMagAtk=8,
        /// <summary>
        /// 物防
        /// </summary>
        heroPhyDef=9,
        /// <summary>
        /// 魔防
        /// </summary>
        heroMagDef=10,
        /// <summary>
        /// 生命值
        /// </summary>
        hp=11,
        /// <summary>
        /// 怒气值
        /// </summary>
        anger =12,
        /// <summary>
        /// 移动速度
        /// </summary>
        moveSpeed=13,
        /// <summary>
        /// 攻击速度
        /// </summary>
        atkSpeed=14,
        /// <summary>
        /// 攻击范围
        /// </summary>
        atkRange=15,
        /// <summary>
        /// 索敌范围
        /// </summary>
        lockRange=16,
        /// <summary>
        /// 模型比例
        /// </summary>
        modelScale=17,
        /// <summary>
        /// 闪避值
        /// </summary>
        dodgeValue=18,
        /// <summary>
        /// 暴击值
        /// </summary>
        critValue=19,
        /// <summary>
        /// 精准值
        /// </summary>
        percisionValue=20,
        /// <summary>
        /// 抗暴值
        /// </summary>
        critResistValue=21,
        /// <summary>
        /// 暴击伤害
        /// </summary>
        critDamagePer=22,
        /// <summary>
        /// 物理伤害加成
        /// </summary>
        physDmgBounus=23,
        /// <summary>
        /// 物理伤害减免
        /// </summary>
        physDmgReduction=24,
        /// <summary>
        /// 魔法伤害加成
        /// </summary>
        magicDmgBounus=25,
        /// <summary>
        /// 魔法伤害减免
        /// </summary>
        magicDmgReduction=26,
        /// <summary>
        /// 普通攻击伤害加成
        /// </summary>
        normalAtkDmgBounus=27,
        /// <summary>
        /// 普通攻击伤害减免
        /// </summary>
        normalAtkDmgReduction=28,
        /// <summary>
        /// 技能伤害加成
        /// </summary>
        skillDmgBounus=29,
        /// <summary>
        /// 技能伤害减免
        /// </summary>
        skillDmgReduction=30,
        /// <summary>
        /// 最终伤害加成
        /// </summary>
        finalDmgBounus=31,
        /// <summary>
        /// 最终伤害减免
        /// </summary>
        finalDmgReduction=32,
        /// <summary>
        /// 吸血比例
        /// </summary>
        leechPer=33,
        /// <summary>
        /// 兵HP
        /// </summary>
        soldierHp=34,
        /// <summary>
        /// 兵物攻
        /// </summary>
        soldierPhyAtk=35,
        /// <summary>
        /// 兵魔攻
        /// </summary>
        soldierMagAtk=36,
        /// <summary>
        /// 兵物防
        /// </summary>
        soldierPhyDef=37,
        /// <summary>
        /// 兵魔防
        /// </summary>
        soldierMagDef=38,
        /// <summary>
        /// 兵的负重
        /// </summary>
        soldierWeight=39,
        /// <summary>
        /// 兵的补兵消耗
        /// </summary>
        soldierCost=40,
        /// <summary>
        /// 领主技能等级
        /// </summary>
        skillLevel=41,
        // The names the hero attributes go by in BattleController (same values).
        force = strength,
        wit = intellect,
        soldier = troops,
        phyAtk = heroPhyAtk,
        magAtk = heroMagAtk,
        phyDef = heroPhyDef,
        magDef = heroMagDef,
        speed = moveSpeed,
        dodge = dodgeValue,
        crit = critValue,
        accuracy = percisionValue,
        decrit = critResistValue,
        critHurtUp = critDamagePer,
        physDamageUp = physDmgBounus,
        physDamageDown = physDmgReduction,
        magDamageUp = magicDmgBounus,
        magDamageDown = magicDmgReduction,
        normalAtkDamageUp = normalAtkDmgBounus,
        normalAtkDamageDown = normalAtkDmgReduction,
        skillDamageUp = skillDmgBounus,
        skillDamageDown = skillDmgReduction,
        finalDamageUp = finalDmgBounus,
        finalDamageDown = finalDmgReduction,
    }

}
