/*
 * Turns the SDK's delete file answer into a call to WCGSDKMainId001ProtocolMgr.retDeleteFile,
 * passing on the outcome with the path and callbackId read from the JSON payload.
 */
using LitJson;

/// <summary>
/// Answer to the delete file request, matched to the caller by callbackId.
/// </summary>
public class WCGSDK2GC_001_008_RetDeleteFile : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_008_RetDeleteFile()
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
        WCGSDKReturn_DeleteFile _obj = string.IsNullOrEmpty(_res) ? null : JsonMapper.ToObject<WCGSDKReturn_DeleteFile>(_res);
        if (_obj != null)
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retDeleteFile(_isSuc, _obj.filePath, _obj.callbackId);
        }
        else
        {
            // An empty payload still reports the outcome, but with no path and callbackId 0.
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retDeleteFile(_isSuc, null, 0);
        }
    }
}
