/*
 * Asks the login server for a guest account's bind state. It posts the uid to the configured
 * userSignUrl with the type-702 path appended, then hands the raw reply text or the request error
 * to a stored callback.
 */
using UnityEngine;

using UnityEngine.Networking;

public class ReqIsBindTest
{
    private _IWCGSDKCallbackDealer _m_callback = null;
    public ReqIsBindTest()
    {

    }
    /**
    游客账号绑定状态接口
   **/
    public void ReqIsGuestBind(_IWCGSDKCallbackDealer _callback, string _uId)
    {
        // Kept in a field, so a later call replaces it and any reply still pending is delivered to
        // the newer callback.
        _m_callback = _callback;
        string flag = "/Source/index/type/702";
        string phpUrl = string.Format("{0}{1}", LANRARIASingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, flag);


        Debug.Log(phpUrl);

        WWWForm form = new WWWForm();
        form.AddField("uid", _uId);

        UnityWebRequest webRequest = UnityWebRequest.Post(phpUrl, form);
        webRequest.redirectLimit = 3;
        webRequest.downloadHandler = new DownloadHandlerBuffer();
        UnityWebRequestAsyncOperation op = webRequest.SendWebRequest();
        op.completed += Completed;
    }

    void Completed(AsyncOperation _asyncOp)
    {
        var asyncOp = _asyncOp as UnityWebRequestAsyncOperation;
        var webRequest = asyncOp.webRequest;
        if (null == webRequest)
        {
            return;
        }

        // With no callback the reply is dropped unread.
        if (null == this._m_callback)
        {
            return;
        }

        if (!string.IsNullOrEmpty(webRequest.error))
        {
            Debug.LogError(webRequest.error);

            // Every transport error is reported with code -1.
            this._m_callback.onFail(-1, webRequest.error);
        }
        else
        {
            string str = webRequest.downloadHandler.text;
            Debug.Log(str);



            this._m_callback.onSuc(str);
        }
    }
}
