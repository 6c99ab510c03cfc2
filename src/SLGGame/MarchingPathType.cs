/*
 * Marching path kinds in declared order: Self 0, Guild 1, Enemy 2.
 */
namespace SLGGame
{
	public enum MarchingPathType
	{
        Self = 0,
		Guild,
		Enemy,
	};
}
