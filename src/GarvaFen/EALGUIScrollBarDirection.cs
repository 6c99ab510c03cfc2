/*
 * Two scroll bar orientations: VERTICAL (0), then HORIZONTAL (1).
 */
namespace GarvaFen
{
	public enum EALGUIScrollBarDirection
	{
		VERTICAL,
		HORIZONTAL
	};
}
