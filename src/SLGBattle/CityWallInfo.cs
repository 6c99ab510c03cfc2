/*
 * Serializable city wall snapshot: actor sid, reference id and remaining HP.
 */
namespace SLGBattle
{
	using System;
	using UnityEngine;
	using TrueSync;
	[Serializable]
	public struct CityWallInfo
	{
		public uint ActorSid;									//Sid
		public int ActorRefId;									//RefId
		public FP RemainHP;										//剩余HP
	}
}
