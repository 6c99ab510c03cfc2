namespace SLGGame
{

	/// <summary>
	/// Values are explicitly jumped at 18, 34 and 50, so numbering restarts at those members no
	/// matter what comes before them.
	/// </summary>
	public enum ActorPropertyType
	{
		None = 0,

		/// <summary>
		/// 力量 
		/// </summary>
		Strength,

		/// <summary>
		/// 智力 
		/// </summary> 
		Intelligence,

		/// <summary>
		/// 体魄 
		/// </summary>
		Physique,

		/// <summary>
		/// 政治 
		/// </summary>
		Politics,

		/// <summary>
		/// 魅力 
		/// </summary>        
		Charm,

		/// <summary>
		/// 统率 
		/// </summary>
		Troops,

		// 物攻 
		PhyAtk,

		// 魔攻 
		MagAtk,

		// 物防
		PhyDef, 

		// 魔防
		MagDef,

		// HP 
		HP,

		// 怒气
		Anger,

		// 移动速度
		MoveSpeed,

		// 普攻速度
		AtkSpeed,

		// 攻击距离
		AtkRange,

		// 闪避值 
		DodgeValue = 18, 

		// 暴击值 
		CritValue, 

		// 命中值 
		PercisionValue,

		// 暴击抵抗值 
		CritResistValue,

		// 增加暴击伤害%
		CritDamagePer,

		/// <summary>
		/// Counting up from DodgeValue at 18, this is 23; adding a member between them would shift
		/// it.
		/// </summary>
		PhysDmgBounus,

		// 物理伤害减伤
		PhysDmgReduction,

		// 魔法伤害加成——魔法伤害增伤加成
		MagicDmgBounus,

		// 魔法伤害减伤
		MagicDmgReduction,

		// 普攻伤害加成
		NormalAtkDmgBounus,

		// 普攻伤害减伤
		NormalAtkDmgReduction,

		// 技能伤害增幅
		SkillDmgBounus,

		// 技能伤害减免
		SkillDmgReduction,

		// 最终伤害增幅
		FinalDmgBounus,

		// 最终伤害减免
		FinalDmgReduction,

		// 每兵HP
		SoldierHp = 34,

		// 每兵物攻 
		SoldierPhyAtk,

		// 每兵魔攻 
		SoldierMagAtk,

		// 每兵物防
		SoldierPhyDef, 

		// 每兵魔防
		SoldierMagDef,

		// 每兵重量 
		SoldierWeight, 

		// 以下非真实值
		GrowHP = 50,

		// 成长物攻
		GrowPhyAtk,

		// 成长魔攻
		GrowMagAtk,

		// 成长物防
		GrowPhyDef,

		// 成长魔防
		GrowMagDef,

		/// <summary>
		/// EndFlag follows GrowMagDef at 54, so it is 55 and marks the end of the list.
		/// </summary>
		EndFlag
	};

}
