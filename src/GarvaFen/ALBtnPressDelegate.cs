/*
 * Declares a parameterless callback type returning nothing, named for a press action.
 */
namespace GarvaFen
{

	public delegate void _onPressAction();
}
