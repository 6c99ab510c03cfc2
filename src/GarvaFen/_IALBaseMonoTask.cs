/*
 * Contract for a task that carries out its work through one deal call.
 */
namespace GarvaFen
{
	public interface _IALBaseMonoTask
	{
        void deal();
	}
}
