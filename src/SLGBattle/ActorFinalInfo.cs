/*
 * Serializable per-actor battle result: identity and side, plus int totals for remaining and
 * killed soldiers, damage taken and dealt, and healing.
 */
namespace SLGBattle
{
	using System;
	using UnityEngine;
	using TrueSync;

	[Serializable]
	public struct ActorFinalInfo
	{
		public uint ActorSid;									//Sid
		public int ActorRefId;									//RefId
		public Comp Comp; 										//攻守方
		public int RemainingSoldier;							//剩余兵力
		public int BekilledSoldier;                           //自己带的兵被杀
		public int BearDamage;									//承受伤害
		public int ExportDamage;								//输出伤害
		public int TotalHeal;                                   //总治疗量
	}

}
