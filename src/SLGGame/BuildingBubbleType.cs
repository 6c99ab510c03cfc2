/*
 * Building bubble kinds: None at 0, then resource, army, apparatus, science and pet school states
 * up to 12.
 */
namespace SLGGame
{

	/// <summary>
	/// 0:无，1:资源点，2:兵营闲置，3:兵营招兵/治疗，4:军械厂闲置，5:军械厂空闲，6:军械厂锻造/升级
	/// </summary>
	public enum BuildingBubbleType
	{
		None = 0,
		ResourceCollect,
		ArmyIdle,
		ArmyRecruitOrCure,
		ApparatusIdle,
		ApparatusFree,
		ApparatusUpgrade,
		ScienceIdle,
		ScienceFree,
		ScienceResearch,
		PetSchoolIdle,
		PetSchoolFree,
		PetSchoolResearch,
	}
}
