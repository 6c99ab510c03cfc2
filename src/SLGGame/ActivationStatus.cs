/*
 * Activation states valued 0, 1 and 2 in the order declared.
 */
namespace SLGGame
{

	public enum ActivationStatus
	{
		NotActivated = 0,
		BeActiviated = 1,
		Activiated = 2
	}
}
