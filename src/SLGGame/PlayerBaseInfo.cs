namespace SLGGame
{
    /// <summary>Another player as the game server describes them (name card, guild, power).</summary>
    public class PlayerBaseInfo
    {
        public long uid;
        public string name;
        public int level;
        public int vipLevel;
        public int icon;
        public long power;
        public long guildId;
        public string guildName;
        public string guildCode;
    }
}
