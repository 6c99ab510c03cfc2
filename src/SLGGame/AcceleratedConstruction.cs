/*
 * Acceleration targets: building, science, skill and apparatus, numbered 0 to 3.
 */
namespace SLGGame
{
	using UnityEngine;

	public enum AcceleratedConstruction
	{
		Building = 0,
		Science = 1,
		Skill = 2,
		Apparatus = 3,
	};
}
