/*
 * Effect parse sources: None, HeroSkill and two bullet effect kinds, valued 0 to 3.
 */
namespace SLGGame
{
	using UnityEngine;

	public enum EffectParseType
	{
        None = 0,
        HeroSkill = 1,
        BulletActiveEffect = 2,
        BulletRangeEffect = 3,
    }
}
