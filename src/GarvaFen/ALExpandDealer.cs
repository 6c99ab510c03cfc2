/*
 * Copies one file from a streaming-assets path into a temporary file under
 * persistentDataPath/_streamingAssets, keeping the asset's relative path, using UnityWebRequest
 * with a DownloadHandlerFile. On success the temporary path is handed to
 * ALAutoExpandPack.addExpandItem with deletion enabled; on any failure ErrorProcess is called with
 * the source URL.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
namespace GarvaFen
{
    public class ALExpandDealer
    {
        protected string _m_sURL;
        protected UnityWebRequest _m_wwwObj;
        protected ALAssetBundleVersionInfo _m_abVersionInfo;
        protected ALAutoExpandPack _m_AutoExpandPack;


        // 下载临时文件缓存位置
        static private string g_tempbaseUrl;

        protected string _m_targetFilePath;


        public ALExpandDealer(ALAutoExpandPack _autoExpandPack, ALAssetBundleVersionInfo _abVersionInfo, string _url)
        {
            _m_AutoExpandPack = _autoExpandPack;
            _m_abVersionInfo = _abVersionInfo;

            _m_sURL = _url;

            // The temporary base folder is shared by all instances and is computed once, on the
            // first construction.
            if (string.IsNullOrEmpty(g_tempbaseUrl))
            {
                g_tempbaseUrl = Path.Combine(Application.persistentDataPath, "_streamingAssets");
            }
        }

        public void DoLoad()
        {
            try
            {
                _m_wwwObj = null;
                _m_wwwObj = UnityWebRequest.Get(_m_sURL);
                _m_wwwObj.useHttpContinue = false;
                _m_wwwObj.chunkedTransfer = false;
                _m_wwwObj.redirectLimit = 3;
                // Disposing the request in Completed or in the catch block also disposes the file
                // handler.
                _m_wwwObj.disposeDownloadHandlerOnDispose = true;

                _m_targetFilePath = Path.Combine(g_tempbaseUrl, _m_abVersionInfo.assetPath);
                string dirPath = Path.GetDirectoryName(_m_targetFilePath);
                // Creates the asset's subfolder under the temporary base, so that the target path
                // exists.
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // Any file left from an earlier copy of the same asset is removed first.
                if (File.Exists(_m_targetFilePath))
                {
                    File.Delete(_m_targetFilePath);
                }

                DownloadHandlerFile handler = new DownloadHandlerFile(_m_targetFilePath);
                _m_wwwObj.downloadHandler = handler;

                UnityWebRequestAsyncOperation asyncOp = _m_wwwObj.SendWebRequest();
                // If the request is already done when it is sent, Completed runs immediately;
                // otherwise it runs from the completed event.
                if (asyncOp.isDone)
                {
                    Completed(asyncOp);
                }
                else
                {
                    asyncOp.completed += this.Completed;
                }
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("下载错误: {0}", e.Message);

                if(_m_wwwObj!=null) _m_wwwObj.Dispose();
                _m_wwwObj = null;
                _onLoadFail();
            }
        }

        /// <summary>
        /// Ignores the operation argument and checks the stored request instead. A missing or
        /// unfinished request, or a non-empty error, counts as failure.
        /// </summary>
        private void Completed(AsyncOperation _asyncOp)
        {
            if (null == _m_wwwObj || !_m_wwwObj.isDone)
            {
                string tempError = "资源展开出现异常情况：下载回调执行，但是webRequest 等于null 或者 webRequest.isDone = false";
                Debug.LogError(tempError);

                _onLoadFail();
            }
            else if (!string.IsNullOrEmpty(_m_wwwObj.error))
            {
                Debug.LogError(_m_wwwObj.error);

                _onLoadFail();
            }
            else
            {
                _onLoadDone();
            }
            // The request is disposed on both outcomes; the temporary file itself stays until the
            // worker deletes it.
            if (_m_wwwObj != null) _m_wwwObj.Dispose();
            _m_wwwObj = null;
        }


        protected void _onLoadFail()
        {
            _m_AutoExpandPack.ErrorProcess(_m_sURL, DownloadErrorType.autoExpand_error);
        }

        protected void _onLoadDone()
        {
            // true lets the worker delete the temporary copy after it has been added.
            ALAutoExpandPack.AutoExpandItemInfo info = new ALAutoExpandPack.AutoExpandItemInfo(true);
            info.versionInfo = _m_abVersionInfo;
            info.srcFilePath = _m_targetFilePath;
            _m_AutoExpandPack.addExpandItem(info);
        }


    }
}
