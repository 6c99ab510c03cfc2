/*
 * Handles payment commands sent through the SDK bridge under platform index 3. They cover whether
 * a platform pay window is used, whether the SDK supplies prices, whether a game order id is
 * needed, getting that id, buying and payment verification. Each asking method stores one caller
 * callback in a field and sends its request; the matching ret method invokes that callback once
 * and clears it. Purchase steps also report tracking events through
 * WCGSDKMainId004ProtocolMgr.processPurchaseEvent with the player id.
 */
using SLGGame;
using System;
using UnityEngine;

public class WCGSDKMainId003ProtocolMgr : WCGSingleton<WCGSDKMainId003ProtocolMgr>//支付WCGp_For_LifeSustain
{
    private const int PLATFORM_IDX_PAY = 3;
    private const int CMD_IS_USE_PLATFORM_PAY_WND = 1;
    private const int CMD_BUY_GOODS = 2;
    private const int CMD_GAME_ORDER_ID = 3;
    private const int CMD_IS_HAVE_SDK_SHOW_PRICE = 4;
    private const int CMD_SDK_SHOW_PRICE = 5;
    private const int CMD_SDK_CHECK_PAY = 6;
    private const int CMD_IS_GET_GAME_ORDER_ID = 7;

    #region 请求是否用了平台支付
    /// <summary>
    /// One slot per request kind. A second request before the reply overwrites the first callback,
    /// which is then never called.
    /// </summary>
    System.Action<bool> _onReqIsUsePlatformPayWndCallBack = null;

    System.Action<bool> _onReqIsHaveSDKShowPrice = null;

    System.Action<bool> _onReqIsGetGameOrderId = null;

    System.Action<bool, string, string> _onReqGameOrderIdCallBack = null;
    System.Action<bool> _onReqBuyGoodsCallBack = null;

    System.Action<bool, string> _onReqSDKShowPriceCallBack = null;

    public void reqIsUsePlatformPayWnd(System.Action<bool> _callback)
    {
        _onReqIsUsePlatformPayWndCallBack = _callback;
        // No request data is built; null is passed as the request object.
        WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd _reqIsUsePlatformPayWnd = null;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_IS_USE_PLATFORM_PAY_WND, new WCGSDK2GC_003_001_RetIsUsePlatformPayWnd(), _reqIsUsePlatformPayWnd);
    }

    public void retIsUsePlatformPayWnd(bool _isSuc, bool _isUsePlatformPayWnd)
    {
        if (null != _onReqIsUsePlatformPayWndCallBack)
        {
            // Only the answer reaches the caller and _isSuc is dropped, so a failed call looks the
            // same as a false answer.
            _onReqIsUsePlatformPayWndCallBack(_isUsePlatformPayWnd);
            _onReqIsUsePlatformPayWndCallBack = null;

        }
    }
    #endregion

    #region
    public void reqBuyGoods(WCGSDKPayPlatformInfo _payPlatformInfo, string _gameOrderId, string _money, string _currency, string _sdkProductId, string _gameProductId, string _gameProductName, string _sdkValue, System.Action<bool> _callback)//请求支付
    {
        // The begin event carries the game order id; the success and failure events in retBuyGoods
        // send an empty string instead.
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processPurchaseEvent(
            Singleton<CharacterMgr>.instance.PlayerId.ToString(),
            MechanistPurchaseEvent.SDKPAY_BEGIN, _gameOrderId, true, false);

        _onReqBuyGoodsCallBack = _callback;
        WCGGC2SDK_003_002_ReqBuyGoods _reqBuyGoods = WCGGC2SDK_003_002_ReqBuyGoods.makeData(_payPlatformInfo, _gameOrderId, _money, _currency, _sdkProductId,_gameProductId,_gameProductName,_sdkValue);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_BUY_GOODS, new WCGSDK2GC_003_002_RetBuyGoods(), _reqBuyGoods);

        // Stored after the request is sent, so they hold the most recent purchase's values when
        // retBuyGoods calls CheckPurchase on success.
        Singleton<AppsFlyerMgr>.instance.Money = _money;
        Singleton<AppsFlyerMgr>.instance.Currency = _currency;
    }

    public void retBuyGoods(bool _isSuc)
    {
        if (_isSuc)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processPurchaseEvent(
                Singleton<CharacterMgr>.instance.PlayerId.ToString(),
                MechanistPurchaseEvent.SDKPAY_SUC, string.Empty, true, false);
            Singleton<AppsFlyerMgr>.instance.CheckPurchase();
        }
        else
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processPurchaseEvent(
                Singleton<CharacterMgr>.instance.PlayerId.ToString(),
                MechanistPurchaseEvent.SDKPAY_FAIL, string.Empty, true, false);
        }
        // The tracking event is sent before the caller's callback, on both outcomes.
        if (null != _onReqBuyGoodsCallBack)
        {
            _onReqBuyGoodsCallBack.Invoke(_isSuc);
            _onReqBuyGoodsCallBack = null;
        }
    }
    #endregion

    #region 请求游戏订单号
    public void reqGameOrderId(WCGSDKPayPlatformInfo _payPlatformInfo, string _money, string _currency, string _gameProductId, string _gameProductName, string _sdkProductId, string _gameExtInfo, System.Action<bool, string, string> _reqGameOrderIdCallBack)//请求获取游戏订单号
    {
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processPurchaseEvent(
            Singleton<CharacterMgr>.instance.PlayerId.ToString(),
            MechanistPurchaseEvent.GET_PHP_ORDER_ID_START, string.Empty, true, false);

        _onReqGameOrderIdCallBack = _reqGameOrderIdCallBack;
        WCGGC2SDK_003_003_ReqGameOrderId _reqGameOrderId = WCGGC2SDK_003_003_ReqGameOrderId.
            makeData(_payPlatformInfo, _money,_currency, _gameProductId,_gameProductName,_sdkProductId,_gameExtInfo);

        UnityEngine.Debug.Log("pavo-----pay-请求获取游戏订单号 _money:" + _money + "  _currency:" + _currency + 
                                                                 " _gameProductId:" + _gameProductId + 
                                                                 " _sdkProductId:" + _sdkProductId + 
                                                                 " _gameExtInfo:" + _gameExtInfo);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_GAME_ORDER_ID, new WCGSDK2GC_003_003_RetGameOrderId(), _reqGameOrderId);
    }

    public void retGameOrderId(bool _isSuc, string _gameOrderId,string _sdkValue)
    {
        // Tracking counts success only with a non-empty order id, but the callback receives the
        // raw _isSuc. A success with an empty id therefore reaches the caller as true while
        // GET_PHP_ORDER_ID_FAIL is recorded.
        if (_isSuc && !string.IsNullOrEmpty(_gameOrderId))
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processPurchaseEvent(
                Singleton<CharacterMgr>.instance.PlayerId.ToString(),
                MechanistPurchaseEvent.GET_PHP_ORDER_ID_SUC, _gameOrderId, true, false);
        else
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processPurchaseEvent(
                Singleton<CharacterMgr>.instance.PlayerId.ToString(),
                MechanistPurchaseEvent.GET_PHP_ORDER_ID_FAIL, string.Empty, true, false);
        if (null != _onReqGameOrderIdCallBack)
        {
            _onReqGameOrderIdCallBack.Invoke(_isSuc, _gameOrderId ,_sdkValue);
            _onReqGameOrderIdCallBack = null;
        }
    }
    #endregion

    #region 请求是否由SDK端来获取价格
    public void reqIsHaveSDKShowPrice(System.Action<bool> _callback)//请求是否有SDK显示价格
    {
        _onReqIsHaveSDKShowPrice = _callback;
        WCGGC2SDK_003_004_ReqIsHaveSDKShowPrice _reqIsHaveSDKShowPrice = null;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_IS_HAVE_SDK_SHOW_PRICE, new WCGSDK2GC_003_004_RetIsHaveSDKShowPrice(), _reqIsHaveSDKShowPrice);
    }

    public void retIsHaveSDKShowPrice(bool _isSuc, bool _isHaveSDKShowPrice)
    {
        if(null != _onReqIsHaveSDKShowPrice)
        {
            _onReqIsHaveSDKShowPrice(_isHaveSDKShowPrice);
            _onReqIsHaveSDKShowPrice = null;
        }
        // Runs after the callback and regardless of _isSuc; a true answer starts the goods price
        // query in WCGPHPGoodsConfigMgr.
        if (_isHaveSDKShowPrice)
        {
            //发起查询商品SDK价格
            WCGSingleton<WCGPHPGoodsConfigMgr>.instance.reqSDKShowPrice();
        }
    }
    #endregion

    #region 向SDK请求商品价格
    public void reqSDKShowPrice(string _sdkGoodsId, System.Action<bool, string> _callback)//请求SDK显示价格
    {
        _onReqSDKShowPriceCallBack = _callback;
        WCGGC2SDK_003_005_ReqSDKShowPrice _reqSDKShowPrice = WCGGC2SDK_003_005_ReqSDKShowPrice.makeData(_sdkGoodsId);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_SDK_SHOW_PRICE, new WCGSDK2GC_003_005_RetSDKShowPrice(), _reqSDKShowPrice);
    }

    public void retSDKShowPrice(bool _isSuc, string _sdkShowPrice)
    {
        if(null != _onReqSDKShowPriceCallBack)
        {
            // The field is cleared before the callback runs. If the callback calls reqSDKShowPrice
            // for the next goods id, the new callback set there survives.
            System.Action<bool, string> _callback = _onReqSDKShowPriceCallBack;
            _onReqSDKShowPriceCallBack = null;
            _callback(_isSuc, _sdkShowPrice);
        }
    }
    #endregion

    #region 请求SDK做支付验证
    public void reqSDKCheckPay(WCGSDKPayPlatformInfo _payPlatformInfo)
    {
        if (null == _payPlatformInfo)
            return;

        // Only APPSTORE and GOOGLE payments are sent for verification; null or any other pay type
        // returns without a request.
        if (_payPlatformInfo.payType != EWCGAppPayPlatformType.APPSTORE
            && _payPlatformInfo.payType != EWCGAppPayPlatformType.GOOGLE)
            return;

        WCGGC2SDK_003_006_ReqSDKCheckPay _request = WCGGC2SDK_003_006_ReqSDKCheckPay.makeData(_payPlatformInfo);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_SDK_CHECK_PAY, new WCGSDK2GC_003_006_RetSDKCheckPay(), _request);
    }
    public void retSDKCheckPay(bool _isSuc)
    { }
    #endregion

    #region 请求是否大额支付
    public void reqIsGetGameOrderId(System.Action<bool> _callback)//请求是否需要获取游戏订单号
    {
        _onReqIsGetGameOrderId = _callback;
        // As with the other yes-or-no queries, no request data is built and null is sent.
        WCGGC2SDK_003_007_ReqGameOrderIdOrNot _reqIsGetGameOrderId = null;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_PAY, CMD_IS_GET_GAME_ORDER_ID, new WCGSDK2GC_003_007_RetIsGetGameOrderId(), _reqIsGetGameOrderId);
    }

    public void retIsGetGameOrderId(bool _isSuc, bool _isGetGameOrderId)
    {
        UnityEngine.Debug.Log("nimbo-----pay-请求获取是否需要获取游戏订单号 _isSuc=" + _isSuc + " _isGetGameOrderId="  + _isGetGameOrderId);
        if (null != _onReqIsGetGameOrderId)
        {
            // _isSuc is only logged; the caller receives just the answer.
            _onReqIsGetGameOrderId(_isGetGameOrderId);
            _onReqIsGetGameOrderId = null;
        }
    }
    #endregion
}
