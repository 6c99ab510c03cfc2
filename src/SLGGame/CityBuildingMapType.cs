/*
 * City building map kinds: None, NoFix, three trees and Stone (0–5).
 */
namespace SLGGame
{
	public enum CityBuildingMapType
	{
		None = 0,
		NoFix ,
		Tree1,
		Tree2,
		Tree3,
		Stone,
	};
}
