/*
 * Stages of a timed camera move, numbered explicitly from DEFAULT 0 to DONE 4.
 */
namespace GarvaFen
{
	public enum EALCameraTimingTransMoveState
    {
        DEFAULT = 0,
        FIRST_MOVE = 1,
        STAY = 2,
        RESET = 3,
        DONE = 4,
    };
}
