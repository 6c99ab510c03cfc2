namespace SLGGame
{
    /// <summary>
    /// 公会捐钱类型
    /// </summary>
    public enum GuildDonateType
    {
        /// <summary>
        /// Explicit values fix each member's number.
        /// </summary>
        None = 0,

        // 初级捐钱
        Normal = 1,

        // 高级捐钱
        Advanced = 2,
    }
}
