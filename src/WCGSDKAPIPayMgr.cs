/*
 * Runs a purchase as a chain of SDK requests on protocol 003. init stores three platform flags
 * from asynchronous answers. buy takes the first payment platform and, when the order id flag is
 * set, first asks for a game order id. _buy then sends the payment and, once it answers, requests
 * the SDK payment check before passing the payment's outcome to the caller.
 */
using System;
using UnityEngine;

/// <summary>
/// Buying through the SDK (protocol 003): game order id when the SDK asks for one, then the
/// platform payment, then the SDK's payment check (whatever the payment answered).
/// </summary>
public class WCGSDKAPIPayMgr : WCGSingleton<WCGSDKAPIPayMgr>
{
    private bool _m_bIsUsePlatformPayWnd;
    private bool _m_bIsHaveSDKShowPrice;
    /// <summary>
    /// Stays false until the SDK answers init, so a buy made before that answer skips the order id
    /// step.
    /// </summary>
    private bool _m_bIsGetGameOrderId;

    public bool isHaveSDKShowPrice
    {
        get { return _m_bIsHaveSDKShowPrice; }
    }

    /// <summary>
    /// Asks the SDK how this platform pays; called once the SDK is initialised.
    /// </summary>
    public void init()
    {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqIsUsePlatformPayWnd(delegate (bool _isUse) { _m_bIsUsePlatformPayWnd = _isUse; });
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqIsHaveSDKShowPrice(delegate (bool _isHave) { _m_bIsHaveSDKShowPrice = _isHave; });
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqIsGetGameOrderId(delegate (bool _isGet) { _m_bIsGetGameOrderId = _isGet; });
    }

    /// <summary>
    /// Buys one product; _callback gets true only when the platform reports it paid.
    /// </summary>
    public void buy(string _money, string _goodsNum, string _gameProductId, string _gameProductName, string _sdkProductId, string _gameExtInfo, Action<bool> _callback)
    {
        // Only the first payment platform is used. An empty list fails the purchase at once, with
        // no SDK request.
        WCGSDKPayPlatformInfo _payInfo = WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList.Count > 0 ? WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList[0] : null;
        if (null == _payInfo)
        {
            Debug.LogError("-----pay-no pay platform");
            if (null != _callback)
            {
                _callback(false);
            }
            return;
        }
        // With no extra info, the goods count stands in. For example, an empty _gameExtInfo with
        // _goodsNum "3" sends "3". The value only travels with the order id request.
        string _extInfo = string.IsNullOrEmpty(_gameExtInfo) ? _goodsNum : _gameExtInfo;
        if (!_m_bIsGetGameOrderId)
        {
            // Without the order id step, the payment goes out with an empty order id and an empty
            // sdk value.
            _buy(_payInfo, string.Empty, _money, _sdkProductId, _gameProductId, _gameProductName, string.Empty, _callback);
            return;
        }
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqGameOrderId(_payInfo, _money, _payInfo.currency, _gameProductId, _gameProductName, _sdkProductId, _extInfo,
            delegate (bool _isSuc, string _gameOrderId, string _sdkValue)
            {
                // A failed answer or an empty order id ends the purchase with no payment request
                // and no payment check.
                if (!_isSuc || string.IsNullOrEmpty(_gameOrderId))
                {
                    if (null != _callback)
                    {
                        _callback(false);
                    }
                    return;
                }
                _buy(_payInfo, _gameOrderId, _money, _sdkProductId, _gameProductId, _gameProductName, _sdkValue, _callback);
            });
    }

    private void _buy(WCGSDKPayPlatformInfo _payInfo, string _gameOrderId, string _money, string _sdkProductId, string _gameProductId, string _gameProductName, string _sdkValue, Action<bool> _callback)
    {
        WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqBuyGoods(_payInfo, _gameOrderId, _money, _payInfo.currency, _sdkProductId, _gameProductId, _gameProductName, _sdkValue,
            delegate (bool _isSuc)
            {
                // The check is requested before the caller hears the outcome.
                WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqSDKCheckPay(_payInfo);
                if (null != _callback)
                {
                    _callback(_isSuc);
                }
            });
    }
}
