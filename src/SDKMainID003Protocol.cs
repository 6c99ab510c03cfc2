/*
 * Handles SDK results for the 003 payment message group and reports them to
 * WCGSDKMainId003ProtocolMgr. Yes or no answers arrive as int fields where only 1 means true;
 * order id and shown price arrive as strings passed on unchanged. Purchase and pay check results
 * ignore their payloads and report only which callback ran.
 */
using LitJson;
using UnityEngine;

public class WCGSDK2GC_003_001_RetIsUsePlatformPayWnd : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_001_RetIsUsePlatformPayWnd()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        // Failure reports false for both the call and the answer.
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsUsePlatformPayWnd(false, false);
	}
	public void onSuc(string _res) 
	{
        // isUsePlatformPayWnd only counts as true when it equals 1, so 0 or 2 give false. A null
        // parse keeps the success flag true with the answer false.
        WCGSDKReturn_IsUsePlatformPayWnd _Ret = JsonMapper.ToObject<WCGSDKReturn_IsUsePlatformPayWnd>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsUsePlatformPayWnd(true, _Ret.isUsePlatformPayWnd == 1);
        }
        else
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsUsePlatformPayWnd(true, false);
        }
	}
}

public class WCGSDKReturn_IsUsePlatformPayWnd
{
    public int isUsePlatformPayWnd;
}

public class WCGSDK2GC_003_002_RetBuyGoods : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_002_RetBuyGoods()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retBuyGoods(false);
	}
	/// <summary>
	/// The purchase payload is not read; retBuyGoods only learns whether the SDK called onSuc or
	/// onFail.
	/// </summary>
	public void onSuc(string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retBuyGoods(true);
	}
}

public class WCGSDK2GC_003_003_RetGameOrderId : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_003_RetGameOrderId()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retGameOrderId(false, null, null);

	}
	public void onSuc(string _res) 
	{
	    // orderId and sdkValue are forwarded as parsed, so either may be null if its key is
	    // missing; a null parse reports failure with both null.
	    WCGSDKReturn_GameOrderId _Ret = JsonMapper.ToObject<WCGSDKReturn_GameOrderId>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retGameOrderId(true, _Ret.orderId, _Ret.sdkValue);
        }
        else
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retGameOrderId(false, null, null);
        }
	}
}

public class WCGSDKReturn_GameOrderId
{
    public string orderId;
    public string sdkValue;
}

public class WCGSDK2GC_003_004_RetIsHaveSDKShowPrice : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_004_RetIsHaveSDKShowPrice()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsHaveSDKShowPrice(false, false);
	}
	public void onSuc(string _res) 
	{
		WCGSDKReturn_IsHaveSDKShowPrice _Ret = JsonMapper.ToObject<WCGSDKReturn_IsHaveSDKShowPrice>(_res);
        if (_Ret != null)
        {
            // Only 1 means the SDK has a price to show; a null parse reports success with false.
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsHaveSDKShowPrice(true, _Ret.isHaveSDKShowPrice == 1);
        }
        else
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsHaveSDKShowPrice(true, false);
        }
	}
}

public class WCGSDKReturn_IsHaveSDKShowPrice
{
    public int isHaveSDKShowPrice;
}

public class WCGSDK2GC_003_005_RetSDKShowPrice : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_005_RetSDKShowPrice()
	{

	}
    public void onFail(int _errCode, string _res)
    {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKShowPrice(false, null);
    }
	public void onSuc(string _res) 
	{
		// Unlike the order id handler, a null parse here still reports success, with a null price
		// string.
		WCGSDKReturn_SDKShowPrice _Ret = JsonMapper.ToObject<WCGSDKReturn_SDKShowPrice>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKShowPrice(true, _Ret.sdkShowPrice);
        }
        else
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKShowPrice(true, null);
        }
	}
}

public class WCGSDKReturn_SDKShowPrice
{
    public string sdkShowPrice;
}

public class WCGSDK2GC_003_006_RetSDKCheckPay : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_006_RetSDKCheckPay()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKCheckPay(false);
	}
	/// <summary>
	/// Like retBuyGoods, the check result depends only on which callback ran.
	/// </summary>
	public void onSuc(string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retSDKCheckPay(true);
	}
}

public class WCGSDK2GC_003_007_RetIsGetGameOrderId : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_003_007_RetIsGetGameOrderId()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsGetGameOrderId(false, false);
	}
	public void onSuc(string _res) 
	{
        WCGSDKReturn_IsGetGameOrderId _Ret = JsonMapper.ToObject<WCGSDKReturn_IsGetGameOrderId>(_res);
        if (_Ret != null)
        {
            // IsGetGameOrderId equal to 1 gives true; any other value, or a null parse, gives
            // false with the success flag still true.
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsGetGameOrderId(true, _Ret.IsGetGameOrderId == 1);
        }
        else
        {
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retIsGetGameOrderId(true, false);
        }
	}
}

public class WCGSDKReturn_IsGetGameOrderId
{
    public int IsGetGameOrderId;
}
