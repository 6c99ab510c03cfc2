/// <summary>
/// How a shop good is shown.
/// </summary>
public enum EWCGShopGoodsStyle : int
{
	NONE = 0,
	HERO = 1,
}
