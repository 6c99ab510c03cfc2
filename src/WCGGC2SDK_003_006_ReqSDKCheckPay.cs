/// <summary>
/// SDK request 003_006: Ask the SDK to verify the payments of a platform.
/// </summary>
public class WCGGC2SDK_003_006_ReqSDKCheckPay
{
    public int payType;

    public static WCGGC2SDK_003_006_ReqSDKCheckPay makeData(WCGSDKPayPlatformInfo _payPlatformInfo)
    {
        if (null == _payPlatformInfo)
        {
            return null;
        }
        WCGGC2SDK_003_006_ReqSDKCheckPay _req = new WCGGC2SDK_003_006_ReqSDKCheckPay();
        _req.payType = (int)_payPlatformInfo.payType;
        return _req;
    }
}
