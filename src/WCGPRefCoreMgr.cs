using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;
using UnityEngine;

/// <summary>
/// The platform's data tables (bundle refdata/plat_refdata.unity3d of the platform resources), read
/// before the login: the login platforms' table.
/// </summary>
public class WCGPRefCoreMgr : WCGSingleton<WCGPRefCoreMgr>
{
    private const string REF_ASSET_PATH = "refdata/plat_refdata.unity3d";
    private const string APP_LOGIN_PLATFORM_OBJ = "app_login_platform";

    private LANRARIAAppLoginPlatformRefMap _m_mAppLoginPlatformMap = new LANRARIAAppLoginPlatformRefMap();

    public WCGPRefCoreMgr()
    {
    }

    public LANRARIAAppLoginPlatformRefMap appLoginPlatformMap
    {
        get { return _m_mAppLoginPlatformMap; }
    }

    /// <summary>
    /// Reads every table, then reports; a table that cannot be read stays empty.
    /// </summary>
    public void InitAllRefCore(Action _doneDelegate)
    {
        LANRARIAPlatResCore.instance.loadAsset(REF_ASSET_PATH, (bool _isSuc, ALAssetBundleObj _assetObj) =>
        {
            TextAsset text = (_isSuc && null != _assetObj) ? _assetObj.load<TextAsset>(APP_LOGIN_PLATFORM_OBJ) : null;
            if (null != text)
            {
                try
                {
                    _m_mAppLoginPlatformMap.setRefList(JsonMapper.ToObject<List<LANRARIAAppLoginPlatformRefObj>>(text.text));
                }
                catch (Exception ex)
                {
                    Debug.LogError("读取登录平台表出错: " + ex.Message);
                }
            }
            else
            {
                Debug.LogError("登录平台表不存在: " + REF_ASSET_PATH);
            }
            if (null != _assetObj)
            {
                _assetObj.discard();
            }
            if (null != _doneDelegate)
            {
                _doneDelegate();
            }
        });
    }
}
