/*
 * Game init job contract: an Init call plus a read-only Done flag.
 */
namespace SLGGame
{

	public interface IGameInitJob
	{
        void Init();

        bool Done
        {
            get;
        }
    }
}
