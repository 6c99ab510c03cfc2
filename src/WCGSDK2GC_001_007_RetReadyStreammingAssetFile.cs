using LitJson;

/// <summary>
/// Answer to the streaming asset copy; it carries the same fields as the OBB answer, so the manager matches it by callbackId.
/// </summary>
public class WCGSDK2GC_001_007_RetReadyStreammingAssetFile : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_007_RetReadyStreammingAssetFile()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        _ret(false, _res);
    }
    public void onSuc(string _res)
    {
        _ret(true, _res);
    }

    private void _ret(bool _isSuc, string _res)
    {
        WCGSDKReturn_ReadyOBBFil _obj = string.IsNullOrEmpty(_res) ? null : JsonMapper.ToObject<WCGSDKReturn_ReadyOBBFil>(_res);
        if (_obj != null)
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyStreammingAssetFile(_isSuc, _obj.srcFilePath, _obj.targetFilePath, _obj.callbackId);
        }
        else
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyStreammingAssetFile(_isSuc, null, null, 0);
        }
    }
}
