/*
 * City building kinds: None is 0, and Castle through Froge take explicit ids 1 to 17 without gaps.
 */
namespace SLGGame
{
	public enum CityBuildingType
	{
		None = 0,
		Castle = 1,
		CityWall = 2,
		Warehouse = 3,
		GoldMine = 4,
		Sawmill = 5,
		Quarry = 6,
		Smelt = 7,
		Farm = 8,
		Institute = 9,
		Barracks = 10,
		Hospital = 11,
		StrengthenAltar = 12,
		RecycleBin = 13,
		Mintage = 14,
		PetSchool = 15,
        Altar = 16,
        Froge = 17,
	}
}
