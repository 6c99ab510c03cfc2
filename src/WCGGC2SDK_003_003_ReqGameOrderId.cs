/// <summary>
/// SDK request 003_003: Ask for a game order id before paying.
/// </summary>
public class WCGGC2SDK_003_003_ReqGameOrderId
{
    public int payType;
    public string money;
    public string currency;
    public string gameProductId;
    public string gameProductName;
    public string sdkProductId;
    public string gameExtInfo;

    /// <summary>
    /// Like the buy request, but without an order id and with gameExtInfo added. A null pay
    /// platform gives null, and the strings are stored unchanged, null included.
    /// </summary>
    public static WCGGC2SDK_003_003_ReqGameOrderId makeData(WCGSDKPayPlatformInfo _payPlatformInfo, string _money, string _currency, string _gameProductId, string _gameProductName, string _sdkProductId, string _gameExtInfo)
    {
        if (null == _payPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_003_003_ReqGameOrderId _req = new WCGGC2SDK_003_003_ReqGameOrderId();
        _req.payType = (int)_payPlatformInfo.payType;
        _req.money = _money;
        _req.currency = _currency;
        _req.gameProductId = _gameProductId;
        _req.gameProductName = _gameProductName;
        _req.sdkProductId = _sdkProductId;
        _req.gameExtInfo = _gameExtInfo;
        return _req;
    }
}
