/*
 * Forwards only whether the SDK called onSuc or onFail to retADMechanistPHP; the error code and
 * payload are not read.
 */
using LitJson;
using UnityEngine;

public class WCGSDK2GC_004_007_RetADMechanistPHP : _IWCGSDKCallbackDealer
{
	public WCGSDK2GC_004_007_RetADMechanistPHP()
	{

	}
	public void onFail(int _errCode,string _res) 
	{
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.retADMechanistPHP(false);
	}
	public void onSuc(string _res) 
	{
        
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.retADMechanistPHP(true);
	}
}
