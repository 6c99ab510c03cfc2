/*
 * Contract exposing a single read-only long reference id, _refId.
 */
namespace GarvaFen
{
	public interface _IALBasicRefObj
	{
        long _refId {get;}
	}
}
