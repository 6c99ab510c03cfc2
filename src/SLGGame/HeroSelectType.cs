/*
 * Hero selection purposes None, SetJob, TeamAdvance, OtherTeam, valued 0–3 in order.
 */
namespace SLGGame
{
	public enum HeroSelectType
	{
        None = 0,
        SetJob,  
		TeamAdvance,
		OtherTeam,
	}
}
