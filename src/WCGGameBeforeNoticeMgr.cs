using System;
using System.Collections;
using GarvaFen;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Downloads the pre-login notice (a JSON list read by NoticeMgr) from the address in the PHP login
/// config. A failed request leaves no notice; the login goes on without one.
/// </summary>
public class WCGGameBeforeNoticeMgr : WCGSingleton<WCGGameBeforeNoticeMgr>
{
    private string _m_sGameBeforeNoticeMsg;
    private bool _m_bIsReqDone;

    public WCGGameBeforeNoticeMgr()
    {
        _m_sGameBeforeNoticeMsg = string.Empty;
    }

    public string gameBeforeNoticeMsg
    {
        get { return _m_sGameBeforeNoticeMsg; }
    }

    /// <summary>
    /// The last request has answered (or failed).
    /// </summary>
    public bool isReqDone
    {
        get { return _m_bIsReqDone; }
    }

    public void reqGameBeforeNotice(Action _onRetDelegate)
    {
        _m_bIsReqDone = false;
        _m_sGameBeforeNoticeMsg = string.Empty;
        SLGGame.NoticeMgr.instance.clear();
        WCGPHPLoginConfig config = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
        if (null == config || string.IsNullOrEmpty(config.noticeUrl) || null == _AALMonoMain.instance)
        {
            _onRet(_onRetDelegate);
            return;
        }
        _AALMonoMain.instance.StartCoroutine(_reqCoroutine(config.noticeUrl, _onRetDelegate));
    }

    private IEnumerator _reqCoroutine(string _url, Action _onRetDelegate)
    {
        using (UnityWebRequest request = UnityWebRequest.Get(_url))
        {
            yield return request.SendWebRequest();
            if (request.isNetworkError || request.isHttpError)
            {
                Debug.LogErrorFormat("请求游戏前公告失败 url:{0} error:{1}", _url, request.error);
            }
            else
            {
                _m_sGameBeforeNoticeMsg = request.downloadHandler.text;
            }
        }
        _onRet(_onRetDelegate);
    }

    private void _onRet(Action _onRetDelegate)
    {
        _m_bIsReqDone = true;
        if (null != _onRetDelegate)
        {
            _onRetDelegate();
        }
    }
}
