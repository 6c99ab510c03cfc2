/*
 * 2D actor animation states: None at 0, then Idle to death at 1–4.
 */
namespace SLGGame
{
	using UnityEngine;

	public enum Actor2DAnimState
	{
		None = 0,
		Idle,
		move,
		attack,
		death
	};
}
