/*
 * NoneGuildTogType values: CreateGuild 0, JoinGuild 1, Application 2, Invitation 3.
 */
namespace SLGGame
{
	public enum NoneGuildTogType
	{
		CreateGuild = 0,
		JoinGuild,
		Application,
		Invitation,
	};
    
}
