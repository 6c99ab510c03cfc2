using System;
using System.Collections;
using System.Collections.Generic;
using GarvaFen;
using LitJson;
using SLGGame;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Downloads the PHP login config from the platform's config addresses, in order, until one answers.
/// When none answers, or the answer cannot be read, the login stage shows its retry popup.
/// </summary>
public class WCGPHPConfigMgr : WCGSingleton<WCGPHPConfigMgr>
{
    private bool _m_bIsDownloadSuc;
    private bool _m_bIsDownloadFail;
    private WCGPHPLoginConfig _m_cLoginConfig;

    public WCGPHPConfigMgr()
    {
    }

    public bool isDownloadSuc
    {
        get { return _m_bIsDownloadSuc; }
    }

    public bool isDonwloadFail
    {
        get { return _m_bIsDownloadFail; }
    }

    public WCGPHPLoginConfig phpUrlForLoginConfig
    {
        get { return _m_cLoginConfig; }
    }

    public bool getIsOpenPHPAD()
    {
        // Until the config arrives the tracking goes ahead, as the trackers' callers do when the switch can't be read.
        return null == _m_cLoginConfig || _m_cLoginConfig.isOpenPHPAD;
    }

    /// <summary>
    /// _onDownSuc runs once the config is downloaded and read.
    /// </summary>
    public IEnumerator DownloadPhpConfigTxtCoroutine(Action _onDownSuc)
    {
        _m_bIsDownloadSuc = false;
        _m_bIsDownloadFail = false;
        WCGPlatLoginInfo platInfo = null == WCGGame.instance.mainCamera ? null : WCGGame.instance.mainCamera.platInfo;
        List<string> urlList = new List<string>();
        if (null != platInfo && null != platInfo.phpUrlForLoginList)
        {
            urlList.AddRange(platInfo.phpUrlForLoginList);
        }
        for (int i = 0; i < urlList.Count; i++)
        {
            string text = null;
            using (UnityWebRequest request = UnityWebRequest.Get(urlList[i]))
            {
                yield return request.SendWebRequest();
                if (request.isNetworkError || request.isHttpError)
                {
                    Debug.LogErrorFormat("下载php配置失败 url:{0} error:{1}", urlList[i], request.error);
                    continue;
                }
                text = request.downloadHandler.text;
            }
            if (!_analysisConfig(text))
            {
                _m_bIsDownloadFail = true;
                WCGPStageLogin.OnFailProcess(LoginStageError.analysis_php_config_error);
                yield break;
            }
            _m_bIsDownloadSuc = true;
            Debug.Log("php配置下载成功 url:" + urlList[i]);
            // The configs read from the PHP server's sign address: function switches and the goods catalogue.
            WCGSingleton<WCGPHPGameFunctionConfigMgr>.instance.reqDownloadPHPGameFunctionConfig(null);
            WCGSingleton<WCGPHPGoodsConfigMgr>.instance.reqGameGoodsInfo(null);
            if (null != _onDownSuc)
            {
                _onDownSuc();
            }
            yield break;
        }
        _m_bIsDownloadFail = true;
        WCGPStageLogin.OnFailProcess(LoginStageError.download_php_config_error);
    }

    private bool _analysisConfig(string _text)
    {
        try
        {
            WCGPHPLoginConfig config = JsonMapper.ToObject<WCGPHPLoginConfig>(_text);
            if (null == config || string.IsNullOrEmpty(config.userSignUrl))
            {
                Debug.LogError("php配置缺少userSignUrl: " + _text);
                return false;
            }
            _m_cLoginConfig = config;
            return true;
        }
        catch (Exception ex)
        {
            Debug.LogError("解析php配置异常: " + ex.Message);
            return false;
        }
    }
}
