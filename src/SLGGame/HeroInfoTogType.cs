/*
 * Hero info kinds Rune (0) through Fate (5), in declared order.
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum HeroInfoTogType
	{
		Rune = 0,
		Skill,
		UpgradeStar,
		Equipment,
		Artifact,
		Fate
	}
}
