namespace SLGGame
{
	/// <summary>
	/// A guild member as a member row shows it: who, how strong, where the city stands and when last online.
	/// </summary>
	public class GuildMemberBasicInfo
	{
		public long uid;
		public string name;
		public int level;
		public int icon;
		public long fightPoewr;
		public int serverId;
		public int cityPosX;
		public int cityPosY;
		public long lastOnlineTime;
	}
}
