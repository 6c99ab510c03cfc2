/// <summary>
/// Purchase steps reported through the same tracking protocol as EWCGMechanistPHPEventIndex, in their own number range.
/// </summary>
public enum MechanistPurchaseEvent : int
{
    GET_PHP_ORDER_ID_START = 2001,
    GET_PHP_ORDER_ID_SUC = 2002,
    GET_PHP_ORDER_ID_FAIL = 2003,
    SDKPAY_BEGIN = 2004,
    SDKPAY_SUC = 2005,
    SDKPAY_FAIL = 2006,
}
