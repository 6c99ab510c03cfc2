namespace SLGGame.RefData
{
    /// <summary>
    /// None is 2, not 0, so default(EnumArtifactAccess) is Item. Set None explicitly where an unset
    /// value is needed.
    /// </summary>
    public enum EnumArtifactAccess : sbyte
    {
        /// <summary>
        /// 道具可生成
        /// </summary>
        Item = 0,
        /// <summary>
        /// 活动可生成
        /// </summary>
        Activity = 1,
        None = 2,
    }
}
