/*
 * Building property kinds: None at 0, then explicit values 1 through 7.
 */
namespace SLGGame
{
	public enum BuildingPropertyType
	{
		None = 0,

		DefaultBuilding = 1,
		BuildingResource = 2,
		BuildingSoldier = 3,
		BuildingWarehouse = 4,
		BuildingScience = 5,
		BuildingCityWall = 6,
		BuildingInsightEye = 7,
	};
}
