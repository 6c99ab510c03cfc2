/*
 * Task status values set explicitly: Undone 0, Processing 1, Completed 2.
 */
namespace SLGGame
{
	public enum PubTaskStatusType
	{
		Undone		= 0,
		Processing	= 1,
		Completed	= 2,
	};
    
}
