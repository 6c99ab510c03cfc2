using LitJson;

/// <summary>
/// Answer to the permission request. retPermessions reads the language and debugFile, so it always gets an object.
/// </summary>
public class WCGSDK2GC_001_001_RetPermessions : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_001_RetPermessions()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retPermessions(false, _parse(_res));
    }
    public void onSuc(string _res)
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retPermessions(true, _parse(_res));
    }

    private WCGSDKReturn_SDKPermessions _parse(string _res)
    {
        WCGSDKReturn_SDKPermessions _ret = null;
        if (!string.IsNullOrEmpty(_res))
        {
            _ret = JsonMapper.ToObject<WCGSDKReturn_SDKPermessions>(_res);
        }
        return _ret ?? new WCGSDKReturn_SDKPermessions();
    }
}
