/// <summary>
/// The channel a recharge good is sold through.
/// </summary>
public enum EWCGRechargeGoodsChannelType : int
{
	NONE = 0,
}
