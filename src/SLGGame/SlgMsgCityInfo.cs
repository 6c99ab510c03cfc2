namespace SLGGame
{
	/// <summary>
	/// Message payload: A world city's owner guild and level.
	/// </summary>
	public class SlgMsgCityInfo
	{
		public long guildId;
		public string guildCode;
		public string guildName;
		public int cityLv;
	}
}
