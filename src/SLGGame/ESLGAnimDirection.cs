/*
 * Directions 1 to 8 run DOWN, RIGHT, UP, LEFT with diagonals between; NONE is 0.
 */
namespace SLGGame
{
	/// <summary>
	/// 动画播放方向优先
	/// </summary>
	public enum ESLGAnimDirection
	{
		NONE		= 0,
		DOWN		= 1,
		DOWN_RIGHT	= 2,
		RIGHT		= 3,
		UP_RIGHT	= 4,
		UP			= 5,
		UP_LEFT		= 6,
		LEFT		= 7,
		DOWN_LEFT	= 8,
	}
}
