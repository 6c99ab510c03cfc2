/*
 * Window contract for showing and hiding with an Action argument, plus reset.
 */
namespace GarvaFen
{
	public interface _IALBasicUIWndInterface
	{
        void showWnd(System.Action _delegate);
        void hideWnd(System.Action _delegate);
        void resetWnd();
	}
}
