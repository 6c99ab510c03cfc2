/*
 * Downloads the in-game product catalogue from the PHP backend, keeps it as a list of
 * WCGPHPGameGoodsInfoConfig, and fills in localized prices from the payment SDK. reqGameGoodsInfo
 * posts an async UnityWebRequest. reqGoodsCallback then passes the body to onDownloadSucCallBack,
 * which parses it with _analysis, or routes errors to onDownloadFailCallBack, which schedules
 * another attempt; _m_iTryDownloadIndex caps the attempts. After a successful parse,
 * reqSDKShowPrice walks the list one product at a time, asking the SDK for each price through a
 * frame-polled task. Lookups by SDK id or by game goods id search the same list.
 */
using GarvaFen;
using LitJson;
using SLGGame;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
public class WCGPHPGoodsConfigMgr : WCGSingleton<WCGPHPGoodsConfigMgr>
{
	/// <summary>
	/// Frame task that waits for one SDK price query. The constructor starts the query at once, and
	/// deal re-queues the task for the next frame until the SDK callback has run. An empty id or a
	/// null callback marks the task done without querying.
	/// </summary>
	public class WCGGGUIMonoTaskReqSDKShowPrice : _IALBaseMonoTask
	{
		private Action<bool, string> _m_dOnDone;

		private bool _m_bIsDone;

		public WCGGGUIMonoTaskReqSDKShowPrice(string _sdkGoodsId, Action<bool, string> _callback)
		{
			if (string.IsNullOrEmpty(_sdkGoodsId) || _callback == null)
			{
				this._m_bIsDone = true;
				return;
			}
			this._m_bIsDone = false;
			WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqSDKShowPrice(_sdkGoodsId, delegate(bool isSuc, string sdkPrice)
			{
				_callback(isSuc, sdkPrice);
				// Set after the callback so the caller's handler has run before polling stops.
				this._m_bIsDone = true;
			});
		}

		public void deal()
		{
			if (this._m_bIsDone)
			{
				return;
			}
			ALMonoTaskMgr.instance.addNextFrameTask(this);
		}
	}

	private List<WCGPHPGameGoodsInfoConfig> _m_lGameGoodsInfoList;

	private Action<bool> _m_dDownloadCallBack;

	private bool _m_bIsDownloadSuc;

	private const int REQPHPURLTYPE = 402;

	/// <summary>
	/// Number of requests before reqGameGoodsInfo gives up and reports false.
	/// </summary>
	private const int TRYDOWNLOADCOUNT = 3;

	/// <summary>
	/// Counts requests in the current attempt sequence. It is reset to 0 on success, on a parse
	/// failure, when the PHP config is missing and after giving up, so the next call starts a fresh
	/// sequence.
	/// </summary>
	private int _m_iTryDownloadIndex;

	private Action<long, string> _m_dOnShowPriceChg;

	/// <summary>
	/// Prices already received during the current walk, keyed by SDK product id, so a repeated id
	/// reuses the first answer instead of querying again. Dropped when the walk ends.
	/// </summary>
	private Dictionary<string, string> __m_dTempSDKShowPriceDic;

	/// <summary>
	/// Position of the next product awaiting an SDK price. _analysis resets it to 0 when it reads
	/// a new catalogue, so each price walk starts from the first product.
	/// </summary>
	private int __m_iGetPriceIdx;

	public List<WCGPHPGameGoodsInfoConfig> goodsInfoCfgList
	{
		get
		{
			return this._m_lGameGoodsInfoList;
		}
	}

	public bool isDownloadSuc
	{
		get
		{
			return this._m_bIsDownloadSuc;
		}
	}

	public Action<bool> downloadCallBack
	{
		get
		{
			return this._m_dDownloadCallBack;
		}
	}

	public Action<long, string> onShowPriceChg
	{
		get
		{
			return this._m_dOnShowPriceChg;
		}
		set
		{
			this._m_dOnShowPriceChg = value;
		}
	}

	public WCGPHPGoodsConfigMgr()
	{
		this._m_lGameGoodsInfoList = new List<WCGPHPGameGoodsInfoConfig>();
		this._m_bIsDownloadSuc = false;
		this._m_iTryDownloadIndex = 0;
	}

	/// <summary>
	/// Empties the catalogue and the attempt count so that the next request starts over.
	/// </summary>
	public void clearAll()
	{
		if (this._m_lGameGoodsInfoList != null)
		{
			this._m_lGameGoodsInfoList.Clear();
		}
		this._m_bIsDownloadSuc = false;
		this._m_iTryDownloadIndex = 0;
	}

	/// <summary>
	/// Attempt counting works like this: the first call moves the count from 0 to 1, and each
	/// failure reschedules this method, moving it to 2 and then 3. A fourth call sees 3, resets it
	/// to 0 and reports false, so at most three requests go out per sequence.
	/// </summary>
	public void reqGameGoodsInfo(Action<bool> _onDownloadCallBack)
	{
		if (this._m_iTryDownloadIndex >= 3)
		{
			this._m_iTryDownloadIndex = 0;
			if (_onDownloadCallBack != null)
			{
				_onDownloadCallBack(false);
			}
			return;
		}
		this._m_iTryDownloadIndex++;
		this._m_dDownloadCallBack = _onDownloadCallBack;
		// Without the PHP login config no request is made. The count is reset and the callback
		// receives true.
		if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
		{
			Debug.LogError("PHP配置没有下载成功,无法请求下载商品数据");
			this._m_iTryDownloadIndex = 0;
			if (this._m_dDownloadCallBack != null)
			{
				this._m_dDownloadCallBack(true);
			}
			return;
		}
		// gameId is parsed as an integer here, so a non-numeric value throws before any request is
		// sent.
		int gameID = int.Parse(WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId);
		int platform = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId;
		string channel = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.channel;
		string osType = "android";
		if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.Android)
		{
			osType = "android";
		}
		else if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.IOS)
		{
			osType = "ios";
		}
		else if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.PC)
		{
			osType = "standalone";
		}
		Debug.Log(string.Concat(new object[]
		{
			"请求PHP后台商品数据，参数： url=",
			WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl,
			" gameid=",
			gameID,
			" platform=",
			platform,
			" channel=",
			channel,
			" systemType=",
			osType
		}));
		string url = string.Format("{0}{1}{2}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, "/Source/index/type/", 402);
		List<IMultipartFormSection> formData = new List<IMultipartFormSection>
		{
			new MultipartFormDataSection("type", 402.ToString()),
			new MultipartFormDataSection("gameid", gameID.ToString()),
			new MultipartFormDataSection("platform", platform.ToString()),
			new MultipartFormDataSection("channel", channel),
			new MultipartFormDataSection("systemType", osType)
		};
		// The request completes asynchronously. reqGoodsCallback receives it and disposes it.
		UnityWebRequest unityWebRequest = UnityWebRequest.Post(url, formData);
		unityWebRequest.disposeDownloadHandlerOnDispose = true;
		unityWebRequest.chunkedTransfer = true;
		UnityWebRequestAsyncOperation unityWebRequestAsyncOperation = unityWebRequest.SendWebRequest();
		unityWebRequestAsyncOperation.completed += this.reqGoodsCallback;
	}

	private void reqGoodsCallback(AsyncOperation _op)
	{
		UnityWebRequest webRequest = (_op as UnityWebRequestAsyncOperation).webRequest;
		// An HTTP or network error, or any status other than 200, counts as a failure and triggers
		// a delayed retry.
		if (webRequest.isHttpError || webRequest.isNetworkError || webRequest.responseCode != 200L)
		{
			Debug.LogErrorFormat("下载商品数据异常 isHttpError:{0} isNetworkError:{1} respondeCode:{2}, url:{3}", new object[]
			{
				webRequest.isHttpError,
				webRequest.isNetworkError,
				webRequest.responseCode,
				webRequest.url
			});
			this.onDownloadFailCallBack();
		}
		else
		{
			try
			{
				string text = webRequest.downloadHandler.text;
				// Exceptions thrown while parsing the body are caught below and retried. A parse
				// that simply returns false is not retried and ends the sequence.
				WCGSingleton<WCGPHPGoodsConfigMgr>.instance.onDownloadSucCallBack(text);
			}
			catch (Exception ex)
			{
				Debug.LogError("解析后台商品配置异常 ex：" + ex.ToString());
				this.onDownloadFailCallBack();
			}
		}
		// Disposed on every path, and the download handler is released with it because
		// disposeDownloadHandlerOnDispose was set.
		webRequest.Dispose();
	}

	/// <summary>
	/// isDownloadSuc is set before parsing, so it is true even when _analysis returns false. On
	/// success the callback runs before SDK prices are requested, so callers first see the backend
	/// show_price values and the SDK prices are written into the entries later.
	/// </summary>
	public void onDownloadSucCallBack(string _retString)
	{
		this._m_bIsDownloadSuc = true;
		if (this._analysis(_retString))
		{
			this._m_iTryDownloadIndex = 0;
			if (this._m_dDownloadCallBack != null)
			{
				this._m_dDownloadCallBack(true);
			}
			if (WCGSingleton<WCGSDKAPIPayMgr>.instance.isHaveSDKShowPrice)
			{
				Debug.Log("orin-----pay-解析PHP后台商品数据成功.开始获取SDK价格显示");
				this.reqSDKShowPrice();
			}
		}
		else
		{
			this._m_iTryDownloadIndex = 0;
			if (this._m_dDownloadCallBack != null)
			{
				this._m_dDownloadCallBack(false);
			}
		}
	}

	/// <summary>
	/// Schedules reqGameGoodsInfo again with the same callback through the mono task manager, using
	/// a delay argument of 1f. The attempt count then decides whether that call sends a request or
	/// gives up.
	/// </summary>
	public void onDownloadFailCallBack()
	{
		Debug.Log("Tarn-----pay-请求PHP下载游戏商品数据失败回调,重新请求下载");
		ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate()
		{
			this.reqGameGoodsInfo(this._m_dDownloadCallBack);
		}), 1f);
	}

	/// <summary>
	/// Returns the first entry with a matching SDK product id, or null if there is none.
	/// </summary>
	public WCGPHPGameGoodsInfoConfig getGoodsInfo(string _sdkGoodsId)
	{
		return this._m_lGameGoodsInfoList.Find((WCGPHPGameGoodsInfoConfig item) => item.sdkGoodsId == _sdkGoodsId);
	}

	public WCGPHPGameGoodsInfoConfig getGoodsInfo(long _goodsId)
	{
		return this._m_lGameGoodsInfoList.Find((WCGPHPGameGoodsInfoConfig item) => item.game_goods_id == _goodsId);
	}

	/// <summary>
	/// Ignores empty prices. The change event fires with the id and price even when no entry has
	/// that id.
	/// </summary>
	public void setShowPriceBySDK(long _goodsId, string _sdkShowPrice)
	{
		if (string.IsNullOrEmpty(_sdkShowPrice))
		{
			return;
		}
		WCGPHPGameGoodsInfoConfig goodsInfo = this.getGoodsInfo(_goodsId);
		if (goodsInfo != null)
		{
			goodsInfo.ShowPriceBySDK = _sdkShowPrice;
		}
		if (this._m_dOnShowPriceChg != null)
		{
			this._m_dOnShowPriceChg(_goodsId, _sdkShowPrice);
		}
	}

	/// <summary>
	/// Recursive walk driven by __m_iGetPriceIdx: each step handles one product, then advances the
	/// index and calls itself. Once past the end, the temporary cache is released and the walk
	/// stops. This walk writes ShowPriceBySDK directly and does not raise onShowPriceChg.
	/// </summary>
	public void reqSDKShowPrice()
	{
		if (this._m_lGameGoodsInfoList == null || this._m_lGameGoodsInfoList.Count <= this.__m_iGetPriceIdx)
		{
			if (this.__m_dTempSDKShowPriceDic != null)
			{
				this.__m_dTempSDKShowPriceDic.Clear();
				this.__m_dTempSDKShowPriceDic = null;
			}
			return;
		}
		string sdkGoodsId = this._m_lGameGoodsInfoList[this.__m_iGetPriceIdx].sdkGoodsId;
		// The first step creates the cache. Later steps check it, so a repeated SDK id takes the
		// cached value without a new query. For example, ids A, B, A cause two SDK queries, and
		// the third entry copies A's answer.
		if (this.__m_dTempSDKShowPriceDic == null)
		{
			this.__m_dTempSDKShowPriceDic = new Dictionary<string, string>();
		}
		else if (this.__m_dTempSDKShowPriceDic.ContainsKey(sdkGoodsId))
		{
			this._m_lGameGoodsInfoList[this.__m_iGetPriceIdx].ShowPriceBySDK = this.__m_dTempSDKShowPriceDic[sdkGoodsId];
			this.__m_iGetPriceIdx++;
			this.reqSDKShowPrice();
			return;
		}
		// The callback runs when the SDK answers and indexes the list at the current position.
		// That position still belongs to this product, because the walk only advances inside the
		// callback. The answer is cached even on failure but is written to the entry only on
		// success, and a later product with the same id copies the cached value either way.
		ALMonoTaskMgr.instance.addNextFrameTask(new WCGPHPGoodsConfigMgr.WCGGGUIMonoTaskReqSDKShowPrice(sdkGoodsId, delegate(bool _isSuc, string _sdkShowPrice)
		{
			if (_isSuc)
			{
				this._m_lGameGoodsInfoList[this.__m_iGetPriceIdx].ShowPriceBySDK = _sdkShowPrice;
			}
			this.__m_dTempSDKShowPriceDic.Add(sdkGoodsId, _sdkShowPrice);
			this.__m_iGetPriceIdx++;
			this.reqSDKShowPrice();
		}));
	}

	/// <summary>
	/// Expects a two-element JSON array. The first element lists products with AppGoodID (the SDK
	/// id) and GameGoodID, and the second is an object whose keys are GameGoodID strings mapping to
	/// product details. For example [[{"AppGoodID":"p1","GameGoodID":"7"}],{"7":{...}}] gives one
	/// entry with sdkGoodsId p1. A listed product that lacks either id, is absent from the detail
	/// object or has details that fail to parse makes the whole result false, and entries added
	/// before it remain.
	/// </summary>
	private bool _analysis(string _retString)
	{
		Debug.Log("Orin-----php-下载PHP游戏商品数据配置 = ==" + _retString);
		if (string.IsNullOrEmpty(_retString))
		{
			return false;
		}
		JsonData jsonData = JsonMapper.ToObject(_retString);
		if (jsonData == null)
		{
			return false;
		}
		if (jsonData.Count != 2)
		{
			return false;
		}
		JsonData jsonData2 = jsonData[0];
		JsonData jsonData3 = jsonData[1];
		WCGPHPGameGoodsInfoConfig wCGPHPGameGoodsInfoConfig = null;
		JsonData jsonData4 = null;
		string text = null;
		string text2 = null;
		if (this._m_lGameGoodsInfoList == null)
		{
			this._m_lGameGoodsInfoList = new List<WCGPHPGameGoodsInfoConfig>();
		}
		this._m_lGameGoodsInfoList.Clear();
		// Resets the price walk so that it starts at the first entry of the new list.
		this.__m_iGetPriceIdx = 0;
		for (int i = 0; i < jsonData2.Count; i++)
		{
			jsonData4 = jsonData2[i];
			if (jsonData4 == null)
			{
				continue;
			}
			if (jsonData4.Keys.Contains("AppGoodID") && jsonData4["AppGoodID"] != null && jsonData4.Keys.Contains("GameGoodID") && jsonData4["GameGoodID"] != null)
			{
				text = jsonData4["AppGoodID"].ToString();
				text2 = jsonData4["GameGoodID"].ToString();
				if (jsonData3.Keys.Contains(text2) && jsonData3[text2] != null)
				{
					// long.Parse throws on a non-numeric GameGoodID, and that exception reaches
					// reqGoodsCallback, which retries.
					wCGPHPGameGoodsInfoConfig = this._analysisGameGoodsInfoJsonData(jsonData3[text2], text, long.Parse(text2));
					if (wCGPHPGameGoodsInfoConfig != null)
					{
						this._m_lGameGoodsInfoList.Add(wCGPHPGameGoodsInfoConfig);
					}
					else
					{
						return false;
					}
				}
				else
				{
					Debug.LogError("解析PHP后台配置的商品信息错误,没有找到 GameGoodID=" + text2 + " 的商品信息数据");
					return false;
				}
				continue;
			}
			Debug.LogError("解析PHP后台配置的商品信息错误,没有找到 AppGoodID 或 GameGoodID 字段,php返回的数据:" + _retString);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Missing fields are only logged and keep their defaults. Only a null detail, an empty SDK id
	/// or a thrown parse error returns null. Sort and GameGoodID use Parse and so throw on
	/// non-numeric text, while gemCount uses TryParse and becomes 0 instead. game_goods_id is taken
	/// from the detail's own GameGoodID field.
	/// </summary>
	private WCGPHPGameGoodsInfoConfig _analysisGameGoodsInfoJsonData(JsonData _gameGoodsInfoJsonData, string _sdkGoodsId, long _gameGoodsId)
	{
		if (_gameGoodsInfoJsonData == null || string.IsNullOrEmpty(_sdkGoodsId))
		{
			Debug.LogError("解析PHP后台配置的商品信息错误,null == _gameGoodsInfoJsonData || string.IsNullOrEmpty(_sdkGoodsId) ");
			return null;
		}
		WCGPHPGameGoodsInfoConfig result;
		try
		{
			WCGPHPGameGoodsInfoConfig wCGPHPGameGoodsInfoConfig = new WCGPHPGameGoodsInfoConfig();
			wCGPHPGameGoodsInfoConfig.sdkGoodsId = _sdkGoodsId;
			if (_gameGoodsInfoJsonData.Keys.Contains("Sort") && _gameGoodsInfoJsonData["Sort"] != null)
			{
				wCGPHPGameGoodsInfoConfig.index = int.Parse(_gameGoodsInfoJsonData["Sort"].ToString());
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 Sort");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("GameGoodID") && _gameGoodsInfoJsonData["GameGoodID"] != null)
			{
				wCGPHPGameGoodsInfoConfig.game_goods_id = long.Parse(_gameGoodsInfoJsonData["GameGoodID"].ToString());
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 GameGoodID");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("GamesName") && _gameGoodsInfoJsonData["GamesName"] != null)
			{
				string text = _gameGoodsInfoJsonData["GamesName"].ToString();
				if (!string.IsNullOrEmpty(text))
				{
					// Stores the result of the language-table lookup for the key, not the raw key.
					wCGPHPGameGoodsInfoConfig.goods_name = SLGLanguageSqlite.instance.getLanguage(text);
				}
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 GamesName");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("des") && _gameGoodsInfoJsonData["des"] != null)
			{
				string text2 = _gameGoodsInfoJsonData["des"].ToString();
				if (!string.IsNullOrEmpty(text2))
				{
					wCGPHPGameGoodsInfoConfig.goods_desc = SLGLanguageSqlite.instance.getLanguage(text2);
				}
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 des");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("showPrice") && _gameGoodsInfoJsonData["showPrice"] != null)
			{
				wCGPHPGameGoodsInfoConfig.show_price = _gameGoodsInfoJsonData["showPrice"].ToString();
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 showPrice");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("RechargePrice") && _gameGoodsInfoJsonData["RechargePrice"] != null)
			{
				wCGPHPGameGoodsInfoConfig.recharge_price = _gameGoodsInfoJsonData["RechargePrice"].ToString();
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 RechargePrice");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("rechargePricePercent") && _gameGoodsInfoJsonData["rechargePricePercent"] != null)
			{
				wCGPHPGameGoodsInfoConfig.recharge_price_percent = _gameGoodsInfoJsonData["rechargePricePercent"].ToString();
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 rechargePricePercent");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("gemCount") && _gameGoodsInfoJsonData["gemCount"] != null)
			{
				int gem_count = 0;
				int.TryParse(_gameGoodsInfoJsonData["gemCount"].ToString(), out gem_count);
				wCGPHPGameGoodsInfoConfig.gem_count = gem_count;
				// The gem count also serves as the displayed quantity that getShowNum returns.
				wCGPHPGameGoodsInfoConfig.goods_num = gem_count;
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 gemCount");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("rewardList") && _gameGoodsInfoJsonData["rewardList"] != null)
			{
				wCGPHPGameGoodsInfoConfig.reward_list = WCGCommonItemData.getItemDataList(_gameGoodsInfoJsonData["rewardList"].ToString());
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,没有找到该字段 rewardList");
			}
			if (_gameGoodsInfoJsonData.Keys.Contains("guildReward") && _gameGoodsInfoJsonData["guildReward"] != null)
			{
				wCGPHPGameGoodsInfoConfig.guildReward_list = WCGCommonItemData.getItemDataList(_gameGoodsInfoJsonData["guildReward"].ToString());
			}
			else
			{
				Debug.LogError("解析PHP后台配置的游戏商品信息错误,没有找到该字段 guildReward");
			}
			result = wCGPHPGameGoodsInfoConfig;
		}
		catch (Exception ex)
		{
			Debug.LogError("解析后台商品配置异常 ex：" + ex.ToString());
			result = null;
		}
		return result;
	}
}
