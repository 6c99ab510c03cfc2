/// <summary>
/// SDK request 003_002: Buy one product with the platform's payment.
/// </summary>
public class WCGGC2SDK_003_002_ReqBuyGoods
{
    /// <summary>
    /// The int value of the pay platform's payType enum.
    /// </summary>
    public int payType;
    public string gameOrderId;
    /// <summary>
    /// The amount is kept as a string and passed through unchanged.
    /// </summary>
    public string money;
    public string currency;
    public string sdkProductId;
    public string gameProductId;
    public string gameProductName;
    public string sdkValue;

    /// <summary>
    /// Returns null when no pay platform is given, so callers must check the result before sending.
    /// Every other argument is stored as is, nulls included.
    /// </summary>
    public static WCGGC2SDK_003_002_ReqBuyGoods makeData(WCGSDKPayPlatformInfo _payPlatformInfo, string _gameOrderId, string _money, string _currency, string _sdkProductId, string _gameProductId, string _gameProductName, string _sdkValue)
    {
        if (null == _payPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_003_002_ReqBuyGoods _req = new WCGGC2SDK_003_002_ReqBuyGoods();
        _req.payType = (int)_payPlatformInfo.payType;
        _req.gameOrderId = _gameOrderId;
        _req.money = _money;
        _req.currency = _currency;
        _req.sdkProductId = _sdkProductId;
        _req.gameProductId = _gameProductId;
        _req.gameProductName = _gameProductName;
        _req.sdkValue = _sdkValue;
        return _req;
    }
}
