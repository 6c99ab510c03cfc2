/*
 * Building behaviours: None (0), then Recruit, CureSoliders and ResourceReserves (1–3).
 */
namespace SLGGame
{

	public enum BuildingBehavior
	{
		None = 0,
		Recruit,
		CureSoliders,
        ResourceReserves,
	};
}
