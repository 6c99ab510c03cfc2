/*
 * Actor animation states from NONE (0) through VICTORY (10), in declared order.
 */
namespace SLGGame
{
	/// <summary>
	/// Actor播放动画的状态
	/// </summary>
	public enum ESLGActorState
	{
		NONE = 0,
		BIRTH,
		ATTACK,
		SKILL,
		MOVE,
		RUN,
		IDLE,
		CONTROL,
		DYING,
		DEATH,
		VICTORY,
	}
}
