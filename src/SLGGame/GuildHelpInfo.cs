namespace SLGGame
{
	/// <summary>
	/// A member's request for help (a building, research or apparatus timer): how often it was helped of the most it can be.
	/// </summary>
	public class GuildHelpInfo
	{
		public long helpId;
		public long uid;
		public string name;
		public int helpType;
		public int helpCount;
		public int helpMax;
	}
}
