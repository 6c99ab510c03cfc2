/*
 * Handles SDK results for the 001 message group: each dealer receives a JSON string through onSuc
 * or onFail, turns it into a small return class with LitJson, and passes the fields to a singleton
 * manager. Which callback ran sets the success flag, while the payload only supplies values. The
 * OBB file and exit tip box results go to WCGSDKMainId001ProtocolMgr, and the goods config result
 * goes to WCGPHPGoodsConfigMgr instead.
 */
using LitJson;
using UnityEngine;

public class WCGSDK2GC_001_009_RetReadyOBBFile : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_009_RetReadyOBBFile()
	{

	}
    /// <summary>
    /// Failure payloads are parsed too, so the manager still learns which paths and callbackId the
    /// failed request concerned; if parsing yields null it gets null paths and id 0.
    /// </summary>
    public void onFail(int _errCode,string _res) 
	{
        var ret = JsonMapper.ToObject<WCGSDKReturn_ReadyOBBFil>(_res);

        if (ret != null)
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(false, ret.srcFilePath, ret.targetFilePath, ret.callbackId);
        }
        else
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(false, null, null, 0);
        }
	}
	public void onSuc(string _res) 
	{
        var ret = JsonMapper.ToObject<WCGSDKReturn_ReadyOBBFil>(_res);

        if (ret != null)
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(true, ret.srcFilePath, ret.targetFilePath, ret.callbackId);
        }
        else
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(true, null, null, 0);
        }
	}
}

public class WCGSDKReturn_ReadyOBBFil 
{
	public int callbackId;
	public string targetFilePath;
	public string srcFilePath;
}

public class WCGSDK2GC_001_010_RetExitGame : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_001_010_RetExitGame()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
	}
	public void onSuc(string _res) 
	{
	}
}

public class WCGSDK2GC_001_011_RetSDKIsHaveExitGameTipBox : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_011_RetSDKIsHaveExitGameTipBox()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsHaveExitGameTipBox(false, false);
	}
	public void onSuc(string _res) 
	{
		// isHave is an int flag and only 1 counts as having the box, so 0 or 2 both give false. A
		// payload that parses to null still reports success, with false as the answer.
		WCGSDKReturn_SDKIsHaveExitGameTipBox _Ret = JsonMapper.ToObject<WCGSDKReturn_SDKIsHaveExitGameTipBox>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsHaveExitGameTipBox(true, _Ret.isHave == 1);
        }
        else
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsHaveExitGameTipBox(true, false);
        }
	}
}

public class WCGSDKReturn_SDKIsHaveExitGameTipBox
{
    public int isHave;
}

public class WCGSDK2GC_001_012_RetGameGoods : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_012_RetGameGoods()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        // The error code and payload are not read; any failure just tells the goods config manager
        // the download failed.
        WCGSingleton<WCGPHPGoodsConfigMgr>.instance.onDownloadFailCallBack();
    }
    public void onSuc(string _res)
    {
        // A payload that parses to null is reported through the download failure callback.
        var ret = JsonMapper.ToObject<WCGSDKReturn_GameGoodsConfig>(_res);
        if (ret != null)
        {
            WCGSingleton<WCGPHPGoodsConfigMgr>.instance.onDownloadSucCallBack(ret.gameGoodsConfig);
        }
        else
        {
            WCGSingleton<WCGPHPGoodsConfigMgr>.instance.onDownloadFailCallBack();
        }
    }
}

public class WCGSDKReturn_GameGoodsConfig
{
    public string gameGoodsConfig;
}

public class WCGSDK2GC_001_013_RetSDKIsShowExitTipBoxForInGame : _IWCGSDKCallbackDealer
{
    public WCGSDK2GC_001_013_RetSDKIsShowExitTipBoxForInGame()
    {

    }
    public void onFail(int _errCode, string _res)
    {
        // Failure reports both flags false, the same answer a success gives when isShow is not 1.
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsShowExitTipBoxForInGame(false, false);
    }
    public void onSuc(string _res)
    {
        WCGSDKReturn_SDKIsShowExitTipBoxForInGame _Ret = JsonMapper.ToObject<WCGSDKReturn_SDKIsShowExitTipBoxForInGame>(_res);
        if (_Ret != null)
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsShowExitTipBoxForInGame(true, _Ret.isShow == 1);
        }
        else
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsShowExitTipBoxForInGame(true, false);
        }
    }
}

public class WCGSDKReturn_SDKIsShowExitTipBoxForInGame
{
    public int isShow;
}
