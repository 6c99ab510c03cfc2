/*
 * Handles SDK results for the 005 message group: opening a URL, permissions, message display and
 * storage size queries, forwarded to WCGSDKMainId005ProtocolMgr. The path based storage query also
 * sends a success or failure event through WCGSDKMainId004ProtocolMgr.processAD before its result
 * is reported. Storage sizes arrive as strings and are turned into long values.
 */
using LitJson;
using UnityEngine;

public class WCGSDK2GC_005_001_RetOpenUrl : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_005_001_RetOpenUrl()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
		// The failure is logged as an error before the manager is told.
		Debug.LogError("打开网页失败");
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retOpenUrl(false);
	}
	public void onSuc(string _res) 
	{
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retOpenUrl(true);
	}
}

public class WCGSDK2GC_005_002_RetReStartGame : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_005_002_RetReStartGame()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
	}
	public void onSuc(string _res) 
	{
	}
}

public class WCGSDK2GC_005_003_RetPermessions : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_005_003_RetPermessions()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        // Both callbacks parse the payload for callbackId and pass it with the outcome; when the
        // payload parses to null, id 0 is passed.
        WCGSDKReturn_Permessions _Ret = JsonMapper.ToObject<WCGSDKReturn_Permessions>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(false, _Ret.callbackId);
        }
        else
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(false, 0);
        }
	}
	public void onSuc(string _res) 
	{
        WCGSDKReturn_Permessions _Ret = JsonMapper.ToObject<WCGSDKReturn_Permessions>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(true, _Ret.callbackId);
        }
        else
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retPermessions(true, 0);
        }
	}
}

public class WCGSDKReturn_Permessions
{
    public int callbackId;
}


public class WCGSDK2GC_005_005_RetShowMsgCallBack : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_005_005_RetShowMsgCallBack()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retShowMsgCallBack(false);
	}
	public void onSuc(string _res) 
	{
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retShowMsgCallBack(true);
	}
}
public class WCGSDK2GC_005_006_RetStorageSizeByPath : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_005_006_RetStorageSizeByPath()
    {

    }
    /// <summary>
    /// The failure event is sent through processAD before retStorageSizeByPath, the same order used
    /// on success.
    /// </summary>
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.REQStorageSizePath_FAIL, string.Empty, true, false);
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSizeByPath(false, 0L);
    }
    public void onSuc(string _res)
    {
        WCGSDKReturn_StorageSizeByPath _Ret = JsonMapper.ToObject<WCGSDKReturn_StorageSizeByPath>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.REQStorageSizePath_SUC, string.Empty, true, false);
            // size must be a whole number string within long range, since long.Parse throws
            // otherwise; for example "1048576" becomes 1048576L. The success event is sent on the
            // line above, before this parse.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSizeByPath(true, long.Parse(_Ret.size));
        }
        else
        {
            // A null parse is treated as failure: failure event plus a false result with size 0.
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.REQStorageSizePath_FAIL, string.Empty, true, false);
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSizeByPath(false, 0L);
        }
    }
}

public class WCGSDKReturn_StorageSizeByPath
{
    public string size;
}
public class WCGSDK2GC_005_007_RetStorageSize : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_005_007_RetStorageSize()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSize(false, 0L);
    }
    public void onSuc(string _res)
    {
        WCGSDKReturn_StorageSize _Ret = JsonMapper.ToObject<WCGSDKReturn_StorageSize>(_res);
        if (_Ret != null)
        {
            // Same parse rule as the path query, but no event is sent through processAD.
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSize(true, long.Parse(_Ret.size));
        }
        else
        {
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.retStorageSize(false, 0L);
        }
    }
}

public class WCGSDKReturn_StorageSize
{
    public string size;
}
