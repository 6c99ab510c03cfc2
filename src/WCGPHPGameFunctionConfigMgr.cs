/*
 * Fetches a list of feature switches from the PHP backend and answers whether a given feature is
 * on. reqDownloadPHPGameFunctionConfig posts the game id, platform, channel and OS to a URL built
 * from WCGPHPConfigMgr, then reads the reply synchronously. It passes the reply to
 * onDownloadPHPGameFunctionConfigSuc, which parses it with analysisgData into
 * _m_lGameFunctionList, sets isDownloadSuc on success and then calls the stored callback. isEnable
 * reads that list and treats any feature not listed as enabled. WCGPHPConfigMgr must have finished
 * its own download first.
 */
using SLGGame;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
public class WCGPHPGameFunctionConfigMgr : WCGSingleton<WCGPHPGameFunctionConfigMgr>
{
	private Action _m_dDownloadSuc;

	/// <summary>
	/// Set only after a reply has parsed. It is cleared at the start of each request, so callers
	/// see false while a new download is pending.
	/// </summary>
	private bool _m_bIsDownloadSuc;

	/// <summary>
	/// Rebuilt on each parse. isEnable treats an empty list as meaning every feature is enabled.
	/// </summary>
	private List<GameFunctionObj> _m_lGameFunctionList;

	private const string REQADDRESS = "/Source/index/type/103";

	public bool isDownloadSuc
	{
		get
		{
			return this._m_bIsDownloadSuc;
		}
	}

	public WCGPHPGameFunctionConfigMgr()
	{
		this._m_bIsDownloadSuc = false;
		this._m_lGameFunctionList = new List<GameFunctionObj>();
	}

	/// <summary>
	/// Appends the fixed path to the login config's userSignUrl, and returns null while
	/// WCGPHPConfigMgr has no config yet.
	/// </summary>
	private string _getDownloadUrl()
	{
		if (WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
		{
			return string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, "/Source/index/type/103");
		}
		return null;
	}

	/// <summary>
	/// Expects a JSON array of objects with an integer "id" and an optional "st". Null entries and
	/// entries without an id are skipped. An st of 1 enables, any other number disables, and a
	/// missing st enables. For example [{"id":3,"st":0},{"id":4}] gives 3 off and 4 on. A
	/// non-numeric value throws, is logged and returns false, and the entries read before it stay
	/// in the list.
	/// </summary>
	private bool analysisgData(string _phpRetStr)
	{
		if (string.IsNullOrEmpty(_phpRetStr))
		{
			return false;
		}
		LitJson.JsonData jsonData;
		try
		{
			jsonData = LitJson.JsonMapper.ToObject(_phpRetStr);
			if (jsonData == null)
			{
				bool result = false;
				return result;
			}
			LitJson.JsonData jsonData2 = null;
			GameFunctionObj gameFunctionObj = null;
			EWCGPHPGameFunctionId id = EWCGPHPGameFunctionId.NONE;
			bool is_enable = true;
			// Cleared before the loop so that a new reply replaces the old entries instead of
			// adding to them.
			this._m_lGameFunctionList.Clear();
			for (int i = 0; i < jsonData.Count; i++)
			{
				jsonData2 = jsonData[i];
				if (jsonData2 == null)
				{
					continue;
				}
				if (jsonData2.Keys.Contains("id") && jsonData2["id"] != null)
				{
					id = (EWCGPHPGameFunctionId)int.Parse(jsonData2["id"].ToString());
				}
				else
				{
					continue;
				}
				if (jsonData2.Keys.Contains("st") && jsonData2["st"] != null)
				{
					is_enable = (int.Parse(jsonData2["st"].ToString()) == 1);
				}
				else
				{
					is_enable = true;
				}
				gameFunctionObj = new GameFunctionObj(id, is_enable);
				this._m_lGameFunctionList.Add(gameFunctionObj);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("解析PHP游戏功能开关配置数据异常，php return str:" + _phpRetStr + " - " + ex.Message);
			bool result = false;
			return result;
		}
		return true;
	}

	public void reqDownloadPHPGameFunctionConfig(Action _onDownSucCallBack)
	{
		Debug.Log("Tarn-----php-请求下载PHP游戏功能配置");
		// Reset first so that a failed download leaves isDownloadSuc false.
		this._m_bIsDownloadSuc = false;
		this._m_dDownloadSuc = _onDownSucCallBack;
		// Without the PHP login config there is no URL or game id. The callback is stored but is
		// not invoked on this path.
		if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
		{
			Debug.LogError("wcgPHPConfigMgr 没有下载成功，无法下载该配置");
			return;
		}
		// Android and any OS type not listed below send "android".
		string systemtype = "android";
		if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.Android)
		{
			systemtype = "android";
		}
		else if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.IOS)
		{
			systemtype = "ios";
		}
		else if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.PC)
		{
			systemtype = "standalone";
		}
		IDictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("gameid", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId);
		dictionary.Add("platform", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString());
		dictionary.Add("channel", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.channel);
		dictionary.Add("systemType", systemtype);
		// The POST blocks until the response arrives, so the reply is parsed and the callback has
		// run before this method returns.
		using (HttpWebResponse httpWebResponse = WCGSingleton<WCGHttpPost>.instance.CreatePostHttpResponse(this._getDownloadUrl(), dictionary, null, null, Encoding.UTF8, null))
		{
			using (Stream responseStream = httpWebResponse.GetResponseStream())
			{
				StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
				string text = streamReader.ReadToEnd();
				this.onDownloadPHPGameFunctionConfigSuc(text);
				streamReader.Close();
				responseStream.Close();
			}
		}
	}

	/// <summary>
	/// Invokes the stored callback whether or not parsing succeeded, so the callback must check
	/// isDownloadSuc itself.
	/// </summary>
	public void onDownloadPHPGameFunctionConfigSuc(string _phpRetStr)
	{
		Debug.Log("Tarn-----php-下载PHP游戏功能配置成功回调 _phpRetStr=" + _phpRetStr);
		if (this.analysisgData(_phpRetStr))
		{
			Debug.Log("Tarn-----php-解析PHP游戏功能配置成功");
			this._m_bIsDownloadSuc = true;
		}
		else
		{
			Debug.LogError("Tarn-----php-下载PHP游戏功能开关配置失败,解析失败 ");
		}
		if (this._m_dDownloadSuc != null)
		{
			this._m_dDownloadSuc();
		}
	}

	/// <summary>
	/// Defaults to enabled. An id missing from the list, or an empty list, returns true. Only a
	/// listed entry whose st was not 1 returns false.
	/// </summary>
	public bool isEnable(EWCGPHPGameFunctionId _gfId)
	{
		if (this._m_lGameFunctionList == null)
		{
			return true;
		}
		GameFunctionObj gameFunctionObj = this._m_lGameFunctionList.Find((GameFunctionObj item) => item.gameFunctionId == _gfId);
		if (gameFunctionObj == null)
		{
			return true;
		}
		return gameFunctionObj.isEnable;
	}
}
