/*
 * Ranking board kinds: None at 0, five player and guild boards at 1–5, then three activity
 * families, each with four boards covering users, alliances, and total and individual power.
 */
namespace SLGGame
{
	public enum RankSystemType
	{
        None = 0,

        // 个人战力排行
        PlayerFightPowerRank,

        // 个人实力排行
        PlayerStrengthRank,
        
        // 个人军力排行
        PlayerMilitaryPowerRank,

        // 公会实力排行（城池数）
        GuildStrengthRank,

        // 公会实力排行（繁荣度）
        GuildForceRank,

        // 活动地带排行榜类型用户
        ActivityInfernal1,

        // 活动地带排行榜类型联盟
        ActivityInfernal2,

        // 活动地带排行榜类型联盟战力（总）
        ActivityInfernal3,

        // 活动地带排行榜类型联盟战力（个人平均）
        ActivityInfernal4,

        // 活动单人地带排行榜类型用户
        ActivitySingle1,

        // 活动单人地带排行榜类型联盟
        ActivitySingle2,

        // 活动单人地带排行榜类型联盟战力（总）
        ActivitySingle3,

        // 活动单人地带排行榜类型联盟战力（个人平均）
        ActivitySingle4,

        // 活动觅宝地排行榜类型用户
        ActivityHunt1,

        // 活动觅宝地排行榜类型联盟
        ActivityHunt2,

        // 活动觅宝地排行榜类型联盟战力（总）
        ActivityHunt3,

        // 活动觅宝地排行榜类型联盟战力（个人）
        ActivityHunt4,

        /// <summary>
        /// Max is 18, one past ActivityHunt4 at 17, so it equals the count of members declared
        /// before it.
        /// </summary>
        Max,
    }
    
}
