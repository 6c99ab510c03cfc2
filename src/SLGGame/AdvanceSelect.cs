/*
 * Two advance selection choices, March valued 0 and City valued 1.
 */
namespace SLGGame
{
	public enum AdvanceSelect
	{
		March = 0,
		City = 1,
	};

}
