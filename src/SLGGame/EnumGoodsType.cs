namespace SLGGame
{
    /// <summary>
    /// The page the recharge shop opens on.
    /// </summary>
    public enum EnumGoodsType
    {
        Other = 0,
    }
}
