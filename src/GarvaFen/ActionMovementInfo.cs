namespace GarvaFen
{
	/// <summary>
	/// One movement of an action, as an _IActionMovementFactory hands it out.
	/// </summary>
	public class ActionMovementInfo
	{
	}
}
