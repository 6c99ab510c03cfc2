namespace SLGGame
{
	/// <summary>
	/// A hero of a selection list: the hero icon item's portrait, frame, level and stars.
	/// </summary>
	public class GUIMonoHeroSelectNewItem : GUIMonoHeroIconItem
	{
	}
}
