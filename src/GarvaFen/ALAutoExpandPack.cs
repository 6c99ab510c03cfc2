/*
 * Copies resource files that ship under the streaming-assets folder into the local patch store,
 * skipping those the local patch info already holds. init asks ALAssetBundleVersionDownloadDealer
 * to read the shipped version list, and the result comes back through initVersionSetList or
 * initVersionFail. initVersionSetList queues the entries that differ and registers the object with
 * ALMonoTaskMgr. deal then runs once per frame, reports progress and starts up to ten
 * ALExpandDealer copies, each of which calls addExpandItem once its file is in place.
 * addExpandItem hands the file to a thread-pool worker that adds it to the patch info and adds its
 * size to a shared counter with Interlocked; deal finishes when that counter equals the queued
 * total.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;
using SevenZip;

namespace GarvaFen
{
    /// <summary>
/// 本地资源自动解压任务
/// 更新时使用
/// </summary>
    public class ALAutoExpandPack :_IALAssetBundleVersionInitFunc, _IALBaseMonoTask
    {
        /// <summary>
        /// Carries one copied file from ALExpandDealer to the worker thread: the version entry to
        /// register and the path of the file to add. Whether that file is deleted afterwards is
        /// fixed at construction.
        /// </summary>
        public class AutoExpandItemInfo
        {
            public ALAssetBundleVersionInfo versionInfo;
            public string srcFilePath;

            protected bool _m_deleteSrcFile;
            public AutoExpandItemInfo(bool _deleteSrcFile)
            {
                _m_deleteSrcFile = _deleteSrcFile;
            }

            public bool DeleteSrcFile
            {
                get
                {
                    return _m_deleteSrcFile;
                }
            }
        }

        /// <summary>
        /// 自动解压失败回调
        /// </summary>
        public event DownloadErrorHandler OnDownloadError;

        /// <summary>
        /// Version that counts as already expanded: when the version list reports this number,
        /// initVersionSetList finishes at once without queueing anything.
        /// </summary>
        protected long _m_lCheckExpandVersionNum;
        protected string _m_sOriginAssetsFilePath;
        /// <summary>
        /// Version number of the list being expanded, set in initVersionSetList and passed to the
        /// done callback.
        /// </summary>
        protected long _m_lExpandVersionNum;
        protected Queue<ALAssetBundleVersionInfo> _m_lNeedExpandVersionInfoQueue;
        /// <summary>
        /// Sum of fileSize over the queued entries; deal compares it with _m_lDoneSize to decide
        /// completion.
        /// </summary>
        protected long _m_lTotalSize;
        /// <summary>
        /// Written by pool threads through Interlocked.Add and read in deal through
        /// Interlocked.Read, because the two sides run on different threads.
        /// </summary>
        protected long _m_lDoneSize;
        protected ALLocalPatchInfo _m_lpiLocalPathInfo;
        protected System.Action _m_dOnExpandStart;
        protected System.Action<long> _m_dOnExpandDone;
        protected System.Action<long, long> _m_dProcessDelegate;
        protected int _m_totalCount;
        /// <summary>
        /// Counts started copies that are not yet finished. doExpand raises it, and autoExpandOk,
        /// posted from every worker run, lowers it; deal starts new copies only while it is under
        /// ten.
        /// </summary>
        protected int _m_doingCount;
        protected bool _m_bIsDone;
        protected bool _m_bEnable;
        /// <summary>
        /// Set by ErrorProcess and not cleared again; once true, deal stops rescheduling and queued
        /// workers return without doing any work.
        /// </summary>
        protected bool _m_hasError;

        protected string _m_PatchOriginPath;
        protected string _m_PatchTargetPath;

        public ALAutoExpandPack(
            long _checkVersionNum,
            string _localPatchFolerPath, string _patchPath,
            ALLocalPatchInfo _localPatchInfo
        )
        {
            _m_lCheckExpandVersionNum = _checkVersionNum;

            _m_PatchOriginPath = _localPatchFolerPath;
            _m_PatchTargetPath = _patchPath;


            // 在 iOS 平台上面, 只有通过 Application.streamingAssetsPath 才能读取到 streamingAssets 底下的资源
            _m_sOriginAssetsFilePath = Path.Combine(Application.streamingAssetsPath, _localPatchFolerPath);
            _m_lNeedExpandVersionInfoQueue = new Queue<ALAssetBundleVersionInfo>();

            _m_lTotalSize = 0;
            _m_lDoneSize = 0;

            _m_lpiLocalPathInfo = _localPatchInfo;


            _m_dOnExpandStart = null;
            _m_dOnExpandDone = null;
            _m_dProcessDelegate = null;

            _m_bIsDone = false;

            _m_bEnable = true;
            _m_hasError = false;

            int maxnum = 1;
            if (maxnum < 1) maxnum = 1;
            // Sets the limit for the whole process's ThreadPool, not just for this object's work,
            // to one worker thread and one completion-port thread.
            ThreadPool.SetMaxThreads(maxnum, maxnum);
        }

        /// <summary>
        /// Returns the folder path exactly as it was passed in, relative, without combining it with
        /// the streaming-assets path.
        /// </summary>
        public string PathOriginPath
        {
            get
            {
                return _m_PatchOriginPath;
            }
        }

        public string PathTargetPath
        {
            get
            {
                return _m_PatchTargetPath;
            }
        }


        /// <summary>
        /// 清理
        /// </summary>
        public void discard()
        {
            // Drops the callbacks and sets _m_bEnable false, so deal and any worker still queued
            // stop; _m_hasError is left as it is.
            _m_dOnExpandStart = null;
            _m_dOnExpandDone = null;
            _m_dProcessDelegate = null;

            _m_bIsDone = false;

            _m_bEnable = false;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_onStartExpand"></param>
        /// <param name="_processDelegate"></param>
        /// <param name="_doneDelegate"></param>
        public void init(System.Action _onStartExpand,
            System.Action<long, long> _processDelegate,
            System.Action<long> _doneDelegate
        )
        {
            // The callbacks are stored before _initVersion starts the version read, because its
            // result handler initVersionSetList invokes them.
            _m_dProcessDelegate = _processDelegate;
            _m_dOnExpandStart = _onStartExpand;
            _m_dOnExpandDone = _doneDelegate;

            _m_lTotalSize = 0;
            _m_totalCount = 0;

            _m_bIsDone = false;

            _initVersion();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected void _initVersion()
        {
            // Passes this object as the callback target; the result arrives through
            // initVersionSetList or initVersionFail.
            ALAssetBundleVersionDownloadDealer.InitVersionDownload(this, _m_sOriginAssetsFilePath);
        }


        private string getAssetPath(string _assetPath)
        {
            // Same path rule that doExpand uses: the asset's relative path under the
            // streaming-assets folder.
            return Path.Combine(_m_sOriginAssetsFilePath, _assetPath);
        }

        protected void autoExpandDone()
        {
            // Marks the task done before invoking the callback, so later deal calls return early.
            _m_bIsDone = true;
            if (null != _m_dOnExpandDone)
            {
                _m_dOnExpandDone(_m_lExpandVersionNum);
            }
        }

        /// <summary>
        /// 错误处理
        /// </summary>
        public void ErrorProcess(string _url, DownloadErrorType _errorType)
        {
            // Turning off _m_bEnable and setting _m_hasError stops deal from rescheduling itself
            // and makes workers that have not started skip their file. The url is empty for
            // internal errors and is the source path for copy failures.
            _m_bEnable = false;

            _m_hasError = true;

            if (OnDownloadError != null)
            {
                OnDownloadError(_url, _errorType);
            }
        }

        #region _IALAssetBundleVersionInitFunc

        /// <summary>
        /// 初始化版本号失败
        /// </summary>
        public void initVersionFail()
        {
            // Unlike ErrorProcess, this leaves _m_bEnable and _m_hasError untouched and reports an
            // empty url.
            Debug.LogError("初始化随包资源版本信息出错!");

            if (OnDownloadError != null)
            {
                OnDownloadError(string.Empty, DownloadErrorType.init_version_error_inside_asset);
            }
        }

        public void initVersionSetList(long _versionNum, List<ALAssetBundleVersionInfo> _versionInfoList)
        {
            // A list whose version equals the check number, or a null list, ends the task at once
            // with no work queued.
            if (_m_lCheckExpandVersionNum == _versionNum)
            {
                _m_bIsDone = true;
                if (null != _m_dOnExpandDone)
                {
                    _m_dOnExpandDone(_m_lExpandVersionNum);
                }
                return;
            }

            if (null == _versionInfoList)
            {
                _m_bIsDone = true;
                if (null != _m_dOnExpandDone)
                {
                    _m_dOnExpandDone(_m_lExpandVersionNum);
                }
                return;
            }

            _m_lTotalSize = 0;
            _m_lExpandVersionNum = _versionNum;

            int i = 0;

            for (i = 0; i < _versionInfoList.Count; i++)
            {
                ALAssetBundleVersionInfo versionInfo = _versionInfoList[i];
                if (null == versionInfo)
                    continue;

                // An entry is skipped only when the local patch info already has it with equal
                // size, version number and hash; any difference, or no local record at all, queues
                // it.
                ALAssetBundleVersionInfo tempInfo = _m_lpiLocalPathInfo.getAssetPatchVersionInfo(versionInfo.assetPath);
                if (
                    null != tempInfo &&
                    tempInfo.fileSize == versionInfo.fileSize &&
                    tempInfo.versionNum == versionInfo.versionNum &&
                    tempInfo.hashTag == versionInfo.hashTag
                    )
                {
                    // 性能优化：Ver1.13版本开始，不再处理本地有的资源包的计算。
                    // 优点是：更新速度快
                    // 缺点是：下载的资源包数量比原来多（比如用户在更新过程中将应用强行关闭导致部分资源包没有解压.那么下次开启应用中会再次解压那部分资源包，导致本地会重复）
                    continue;
                }

                _m_lNeedExpandVersionInfoQueue.Enqueue(versionInfo);

                // Example: queued entries of 300 and 700 bytes give a total of 1000, which deal
                // later compares against the done counter.
                _m_lTotalSize += versionInfo.fileSize;
            }

            // When nothing differs from the local state, the start callback is never called and
            // the done callback fires directly.
            if (_m_lNeedExpandVersionInfoQueue.Count <= 0)
            {
                autoExpandDone();
                return;
            }

            if (null != _m_dOnExpandStart)
            {
                _m_dOnExpandStart();
            }

            // Counters are reset before the task is registered, so the first deal reports progress
            // from zero.
            _m_totalCount = _m_lNeedExpandVersionInfoQueue.Count;
            _m_lDoneSize = 0;
            _m_doingCount = 0;

            // 监听更新
            ALMonoTaskMgr.instance.addMonoTask(this);
        }
        #endregion

        /// <summary>
        /// 获得下一个资源信息
        /// </summary>
        /// <returns></returns>
        protected ALAssetBundleVersionInfo _peekNeedExpandInfo()
        {
            // Despite its name, this removes the head entry. On an empty queue Dequeue throws,
            // which is logged and turned into null, and deal then raises an error.
            try
            {
                ALAssetBundleVersionInfo ret = _m_lNeedExpandVersionInfoQueue.Dequeue();

                return ret;
            }
            catch (InvalidOperationException e)
            {
                Debug.LogError(e.Message);
            }

            return null;
        }

        #region _IALBaseMonoTask 接口实现

        /// <summary>
        /// 执行
        /// </summary>
        public void deal()
        {
            if (_m_hasError || !_m_bEnable)
            {
                return;
            }

            // 如果结束
            if (_m_bIsDone)
            {
                return;
            }

            // 计算下载进度
            long tempTotalNum = Interlocked.Read(ref _m_lDoneSize);

            // 判断是否完成
            if (tempTotalNum == _m_lTotalSize)
            {
                // Example: with a total of 1000, this branch is reached only after workers have
                // added 300 and 700. The progress callback is skipped on that final frame.
                autoExpandDone();
                return;
            }


            if (null != _m_dProcessDelegate)
            {
                // Progress is reported before new copies start, so the first report is (0, total).
                _m_dProcessDelegate(tempTotalNum, _m_lTotalSize);
            }

            // 增加下载任务
            while (_m_doingCount < 10 &&
                _m_lNeedExpandVersionInfoQueue.Count > 0
            )
            {
                // At most ten copies are in flight at once; the rest wait in the queue until a
                // later frame, after autoExpandOk has lowered the count.
                ALAssetBundleVersionInfo versionInfo = _peekNeedExpandInfo();
                if (null == versionInfo)
                {
                    Debug.LogError("ALAssetBundleVersionInfo is null!");

                    ErrorProcess(string.Empty, DownloadErrorType.autoExpand_error);
                    return;
                }

                doExpand(versionInfo);
            }

            // It re-queues itself every frame until the sizes match, an error sets _m_hasError or discard clears _m_bEnable.
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
        #endregion

        /// <summary>
        /// 执行单一下载
        /// </summary>
        /// <param name="_abVersionInfo"></param>
        private void doExpand(ALAssetBundleVersionInfo _abVersionInfo)
        {
            // The count is raised before the copy starts, because ALExpandDealer calls back
            // synchronously when its request is already done, and addExpandItem then queues the
            // worker right away.
            ++_m_doingCount;

            string filePath = Path.Combine(_m_sOriginAssetsFilePath, _abVersionInfo.assetPath);
            ALExpandDealer expandDealer = new ALExpandDealer(this, _abVersionInfo, filePath);

            expandDealer.DoLoad();
        }

        /// <summary>
        /// 增加文件
        /// </summary>
        /// <param name="_info"></param>
        public void addExpandItem(AutoExpandItemInfo _info)
        {
            // Called by ALExpandDealer with the copied file; the actual registration runs on a
            // ThreadPool thread, outside the frame loop.
            if (null == _info)
            {
                ErrorProcess(string.Empty, DownloadErrorType.autoExpand_error);
                return;
            }

            ThreadPool.QueueUserWorkItem(new WaitCallback(_expandThread), _info);
        }

        /// <summary>
        /// Runs on a pool thread, so errors and changes to _m_doingCount are posted back as
        /// ALCommonActionMonoTask instead of being applied here.
        /// </summary>
        protected void _expandThread(object _o)
        {
            try
            {
                AutoExpandItemInfo item = _o as AutoExpandItemInfo;
                if (null == item)
                {
                    return;
                }

                ALAssetBundleVersionInfo versionInfo = item.versionInfo;

                if (null != versionInfo)
                {
                    // The flags are checked again here because an error or a discard can happen
                    // between queueing the work and running it.
                    if (false == _m_bEnable || true == _m_hasError)
                    {
                        return;
                    }

                    string sFilePath = item.srcFilePath;

                    if (!File.Exists(sFilePath))
                    {
                        Debug.LogErrorFormat("_expandThread: {0} 不存在", sFilePath);

                        // A missing file is posted as an error rather than thrown, and the finally
                        // block still posts autoExpandOk.
                        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(this.autoExpandError));
                        return;
                    }

                    // No progress object is passed; only the final size is counted, on the next
                    // line.
                    _m_lpiLocalPathInfo.addPatchFileInfo(versionInfo, sFilePath, (ICodeProgress)null);

                    // The size is counted only after addPatchFileInfo returns without throwing; an
                    // exception skips this step and posts autoExpandError instead.
                    Interlocked.Add(ref _m_lDoneSize, versionInfo.fileSize);


                    // 删除临时文件
                    if (item.DeleteSrcFile)
                    {
                        try
                        {
                            // A failed delete is ignored, so the file still counts as done.
                            File.Delete(sFilePath);
                        }
                        catch { }
                    }
                }

            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);

                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(this.autoExpandError));
            }
            finally
            {
                // Posted on every path, including early returns and errors, so each worker run
                // lowers _m_doingCount exactly once.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(this.autoExpandOk));
            }
        }

        #region 临时解决需要在主线刚执行的事
        private void autoExpandError()
        {
            ErrorProcess(string.Empty, DownloadErrorType.autoExpand_error);
        }

        private void autoExpandOk()
        {
            --_m_doingCount;
        }
        #endregion
    }

}
