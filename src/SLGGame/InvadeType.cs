/*
 * Invade kinds with explicit values: None 0, Invade 1, SpiedOn 2.
 */
namespace SLGGame
{
	public enum InvadeType
	{
		None		= 0,
		Invade		= 1,
		SpiedOn		= 2,
    };
    
}
