/*
 * UI name context with Push, Pop returning a string, and a Count.
 */
namespace SLGGame
{

	public interface IUIContext
	{
		void Push(string _name);
		string Pop();
		int Count{get;}
	}
}
