/*
 * Two handlers for downloaded patch files, both of which unpack the file into ALResourceCore on a
 * new thread. SlgResourcePatchLoadDelegate serves a load request: after unpacking, it registers
 * itself with ALMonoTaskMgr, and its deal marks the work done and loads the asset through the
 * patch info using the two stored delegates. SlgResourcePatchUpdateDelegate serves an update
 * download: it posts setDealDone or DecompressError back through ALMonoTaskMgr and, on success,
 * reports the full size to UnityDownloadFileMgr. The unpacked size is tracked in unzipSize, fed by
 * SetProgress in the load handler and set to fileSize at the end in both.
 */
using UnityEngine;
using System;
using System.Threading;
using System.IO;

using SevenZip;

namespace GarvaFen
{

    /// <summary>
    /// 资源补丁加载代理类
    /// 资源最开始的Delegate
    /// </summary>
    public class SlgResourcePatchLoadDelegate : _UnityDownloadFileDelegate, _IALBaseMonoTask, ICodeProgress
    {
        protected ALResourceCore _m_rcResourceCore;
        protected ALAssetBundleVersionInfo _m_viVersionInfo;

        /// <summary>
        /// Both delegates are passed unchanged to loadAsset in deal.
        /// </summary>
        protected _assetDownloadedDelegate _m_dLoadDelegate;
        protected _assetDownloadedDelegate _m_dLateLoadDelegate;

        protected string _m_filePath;
        /// <summary>
        /// Bytes unpacked so far. SetProgress updates it during _addPatchFile, and it is set to
        /// fileSize once unpacking succeeds.
        /// </summary>
        protected long _m_lUnzipSize;

        public SlgResourcePatchLoadDelegate(ALResourceCore _resourceCore,
            ALAssetBundleVersionInfo _versionInfo,
            _assetDownloadedDelegate _delegate,
            _assetDownloadedDelegate _lateDelegate
        )
        {
            _m_rcResourceCore = _resourceCore;
            _m_viVersionInfo = _versionInfo;

            _m_dLoadDelegate = _delegate;
            _m_dLateLoadDelegate = _lateDelegate;

            _m_lUnzipSize = 0;
        }

        #region 自定义接口

        public long unzipSize
        {
            get
            {
                return _m_lUnzipSize;
            }
        }

        #endregion

        #region _UnityDownloadFileDelegate 接口实现

        /// <summary>
        /// Runs from ALMonoTaskMgr after _finalStep has registered this object. It is marked done
        /// before loading, so a failed loadAsset is only logged.
        /// </summary>
        public void deal()
        {
            setDealDone();

            if (!_m_rcResourceCore._patchInfo.loadAsset(_m_viVersionInfo.assetPath, _m_dLoadDelegate, _m_dLateLoadDelegate))
            {
                Debug.LogError("Resource Core Load Asset Fail: " + _m_viVersionInfo.assetPath);
                return ;
            }
        }

        protected internal override void _onWWWLoaded(string _localFilePath, string _error)
        {
            // A non-empty error, an empty path or a missing file skips unpacking and goes to
            // _finalStep with the error string; if that string is empty, deal still runs and tries
            // the load.
            if (!string.IsNullOrEmpty(_error) || string.IsNullOrEmpty(_localFilePath) || !File.Exists(_localFilePath))
            {
                _finalStep(_error);
                return;
            }

            _m_filePath = _localFilePath;
            // Each OutOfMemoryException from starting the thread runs GC.Collect and waits 100 ms
            // before the next try, for at most three tries.
            int retry = 3;
            while (retry > 0)
            {
                try
                {
                    Thread t = new Thread(new ThreadStart(_writeFileThread));
                    t.Start();
                    break;
                }
                catch (OutOfMemoryException e)
                {
                    GC.Collect();
                    Thread.Sleep(100);
                    if (retry == 0)
                    {
                        Debug.LogError(e.Message);
                        throw;
                    }
                    continue;
                }
                finally
                {
                    retry --;
                }
            }
        }

        /// <summary>
        /// Runs on its own thread; this object is passed as the ICodeProgress so that _addPatchFile
        /// can report unpacked bytes.
        /// </summary>
        protected void _writeFileThread()
        {
            try
            {
                _m_rcResourceCore._addPatchFile(_m_viVersionInfo, _m_filePath,this);
            }
            catch (Exception e)
            {
                // On failure the error is logged through _finalStep, which does not register deal,
                // and DecompressError is posted to the task manager.
                _finalStep(e.Message);
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(DecompressError));
                return;
            }
            _m_lUnzipSize = _m_viVersionInfo.fileSize;
            _finalStep();
        }

        #endregion
        #region ICodeProgress

        /// <summary>
        /// _outSize is taken as the unpacked byte count; _inSize is ignored.
        /// </summary>
        public void SetProgress(long _inSize, long _outSize)
        {
            _m_lUnzipSize = _outSize;
        }

        #endregion


        /// <summary>
        /// A null or empty error registers this object so that deal loads the asset; any other text
        /// is only logged.
        /// </summary>
        protected void _finalStep(string _error = null)
        {
            if (string.IsNullOrEmpty(_error))
            {
                ALMonoTaskMgr.instance.addMonoTask(this);
            }
            else
            {
                Debug.LogErrorFormat("本地资源不是最新，尝试下载资源后加载,但是出现错误:{0}", _error);
            }
        }
    }



    /// <summary>
    /// 资源补丁更新代理类
    /// </summary>
    public class SlgResourcePatchUpdateDelegate : _UnityDownloadFileDelegate,ICodeProgress
    {
        protected ALResourceCore _m_rcResourceCore;
        /// <summary>
        /// Told about the unpacked bytes in setDealDone; when it is null, nothing is reported.
        /// </summary>
        protected UnityDownloadFileMgr m_downloadMgr;
        protected ALAssetBundleVersionInfo _m_viVersionInfo;

        protected string _m_filePath;
        protected long _m_lUnzipSize;

        public SlgResourcePatchUpdateDelegate(ALResourceCore _resourceCore, UnityDownloadFileMgr _downLoadMgr, ALAssetBundleVersionInfo _versionInfo)
        {
            _m_rcResourceCore = _resourceCore;
            m_downloadMgr = _downLoadMgr;
            _m_viVersionInfo = _versionInfo;

            _m_lUnzipSize = 0;
        }

        #region 自定义接口

        public long unzipSize
        {
            get
            {
                return _m_lUnzipSize;
            }
        }

        /// <summary>
        /// The full size the unpacked file is expected to reach, taken from the version entry.
        /// </summary>
        public long totalUnzipSize
        {
            get
            {
                return _m_viVersionInfo.fileSize;
            }
        }

        #endregion

        #region _UnityDownloadFileDelegate 接口实现
        /// <summary>
        /// Invalid download results are logged and marked failed without unpacking.
        /// </summary>
        protected internal override void _onWWWLoaded(string _localFilePath, string _error)
        {
            if (!string.IsNullOrEmpty(_error) || string.IsNullOrEmpty(_localFilePath) || !File.Exists(_localFilePath))
            {
                Debug.LogErrorFormat("{0} 下载异常 _error:{1}", _localFilePath, _error);
                this.setDealFail();

                return;
            }

            _m_filePath = _localFilePath;

            // The thread object is created once, before the retry loop. Each OutOfMemoryException
            // from Start triggers GC.Collect and a 100 ms wait, for at most three tries.
            Thread t = new Thread(new ThreadStart(_writeFileThread));
            int retry = 3;
            while (retry > 0)
            {
                try
                {
                    t.Start();
                    break;
                }
                catch (OutOfMemoryException e)
                {
                    GC.Collect();
                    Thread.Sleep(100);
                    if (retry == 0)
                    {
                        Debug.LogError(e.Message);
                        throw;
                    }
                    continue;
                }
                finally
                {
                    retry--;
                }
            }
        }

        /// <summary>
        /// Completion and errors are posted to ALMonoTaskMgr rather than called here, because this
        /// method runs on the worker thread.
        /// </summary>
        protected void _writeFileThread()
        {
            try
            {
                _m_rcResourceCore._addPatchFile(_m_viVersionInfo, _m_filePath,this);

                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(setDealDone));
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("_writeFileThread {0} 错误:{1}", _m_filePath, e.Message);
                
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(DecompressError));
            }
        }

        /// <summary>
        /// Besides the base bookkeeping, this sets unzipSize to the full fileSize and reports it to
        /// the download manager, so the reported unpacked size jumps straight to the total at the
        /// end.
        /// </summary>
        public override void setDealDone()
        {
            base.setDealDone();

            _m_lUnzipSize = _m_viVersionInfo.fileSize;

            if (null != m_downloadMgr)
            {
                m_downloadMgr.chgUnzipSize(_m_lUnzipSize);
            }

            this.SetProgress(_m_viVersionInfo.fileSize, _m_viVersionInfo.fileSize);
        }
        #endregion
        #region ICodeProgress

        /// <summary>
        /// Intermediate progress is ignored; unzipSize changes only in setDealDone.
        /// </summary>
        public void SetProgress(long _inSize, long _outSize)
        {
            return;
        }

        #endregion
    }

}
