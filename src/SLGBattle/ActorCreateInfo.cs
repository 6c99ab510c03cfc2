/*
 * Serializable description for creating a battle actor: identifiers, TSVector2 birth position,
 * side, army and battleground ids, team slot, owner id and its ActorProperties.
 */
namespace SLGBattle
{
	using System;
	using UnityEngine;
	using TrueSync;

	[Serializable]
	public struct ActorCreateInfo
	{
		public uint ActorSid;									//Sid
		public int ActorRefId;									//RefId
		public TSVector2 BirthPos;  							//出生点
		public Comp Comp; 										//攻守方
		public int ArmyRefID;                                   //兵种refId
		public int BattlegroundID;    							//战场ID
		public int TeamIndex;              						//队伍序号
		public int OwnerID;            							//拥有者的ID
		public ActorProperties ActorPropertie;
	}

}
