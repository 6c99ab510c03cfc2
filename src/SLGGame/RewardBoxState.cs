/*
 * Reward box states set explicitly: UnReach 0, Reach 1, Recieved 2.
 */
namespace SLGGame
{

	public enum RewardBoxState
	{
		UnReach = 0,
		Reach   = 1,
        Recieved= 2,
    }
}
