/*
 * Contract for a refreshable window: frameRefresh plus a read-only integer showOpSerialize.
 */
namespace GarvaFen
{
	public interface _IALBasicRefreshUIWndInterface
	{
        int showOpSerialize{get;}
        void frameRefresh();
	}
}
