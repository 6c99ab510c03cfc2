/// <summary>
/// SDK request 003_005: Ask the SDK for the shown price of one product.
/// </summary>
public class WCGGC2SDK_003_005_ReqSDKShowPrice
{
    public string sdkGoodsId;

    public static WCGGC2SDK_003_005_ReqSDKShowPrice makeData(string _sdkGoodsId)
    {
        WCGGC2SDK_003_005_ReqSDKShowPrice _req = new WCGGC2SDK_003_005_ReqSDKShowPrice();
        _req.sdkGoodsId = _sdkGoodsId;
        return _req;
    }
}
