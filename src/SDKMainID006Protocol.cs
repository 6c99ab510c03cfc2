/*
 * Receives events pushed from the SDK as JSON, casts eventId to EWCGMechanistPHPEventIndex and
 * passes it with Info to WCGSDKMainId004ProtocolMgr.processAD, catching and logging any exception
 * from that call. A payload that parses to null is dropped without a log.
 */
using System;
using LitJson;
using UnityEngine;

public class WCGSDK2GC_006_001_RetADMechanistPHP : _IWCGSDKToUnityCallbackDealer
{
	public WCGSDK2GC_006_001_RetADMechanistPHP()
	{

	}
    public void sdkToUnity(string _jsonStr)
    {
        WCGSDKReturn_ADMechanistPHP _Ret = JsonMapper.ToObject<WCGSDKReturn_ADMechanistPHP>(_jsonStr);
        if (_Ret!=null)
        {
            try
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, (EWCGMechanistPHPEventIndex)_Ret.eventId, _Ret.Info, true, false);
            }
            catch (Exception _err)
            {
                Debug.LogErrorFormat("sdk 调用unity埋点异常 err:{0}",_err.Message);
            }
        }
    }
}

public class WCGSDKReturn_ADMechanistPHP
{
    public int eventId { get; set; }
    public string Info { get; set; }
}
