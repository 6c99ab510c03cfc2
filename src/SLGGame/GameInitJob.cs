/*
 * Runs the game's startup loading as a queue of jobs driven one frame at a time.
 * GameInitJobMgr.Init fills the queue once and schedules itself on ALMonoTaskMgr. Each deal call
 * starts at most one queued job, then polls all started jobs, calling Deal on those that also
 * implement IJob, and reschedules itself until nothing is queued or unfinished. Jobs report
 * completion through Done, usually set from an asynchronous load callback, after which the manager
 * calls WCGGSClientListener.onLocalResLoadOver.
 */
using System.Collections.Generic;
using UnityEngine;

using System.Linq;
using GarvaFen;

using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GameInitJobMgr : Singleton<GameInitJobMgr>, _IALBaseMonoTask
    {
        /// <summary>
        /// Full ordered job set; m_TodoList holds jobs not yet started, and m_DoingList holds jobs
        /// started but not yet finished.
        /// </summary>
        private readonly List<IGameInitJob> m_GameInitList = new List<IGameInitJob>();
        private readonly List<IGameInitJob> m_TodoList = new List<IGameInitJob>();
        private readonly List<IGameInitJob> m_DoingList = new List<IGameInitJob>();
        /// <summary>
        /// Makes Init a no-op after the first call; nothing here resets it.
        /// </summary>
        private bool _m_init = false;
        private float _m_GameInitStartTime;

        /// <summary>
        /// Seconds of real time since Init, so Time.timeScale does not affect it.
        /// </summary>
        public float ElapsedTime
        {
            get
            {
                return Time.realtimeSinceStartup - this._m_GameInitStartTime;
            }
        }

        public void Init()
        {
            if (_m_init) return;

            _m_GameInitStartTime = Time.realtimeSinceStartup;

            this.m_GameInitList.Clear();
            this.m_DoingList.Clear();
            this.m_TodoList.Clear();

            // List order is start order only: each job starts one frame after the previous one,
            // without waiting for it to finish.
            this.m_GameInitList.Add(new ShaderWarm());
            this.m_GameInitList.Add(new AIDataInitJob());    // 这里保持在GameCommonInfoInitJob的前面，因为GameCommonInfo的初始化里面有对AI数据的依赖
            this.m_GameInitList.Add(new GameCommonInfoInitJob());
            this.m_GameInitList.Add(new LuaInitJob());
            this.m_GameInitList.Add(new RefDataInitJob());
            this.m_GameInitList.Add(new GameLanguageInitJob());

            this.m_TodoList.AddRange(this.m_GameInitList);

            ALMonoTaskMgr.instance.addNextFrameTask(this);

            this._m_init = true;
        }

        public void deal()
        {
            // Starts at most one job per frame. A job that throws in Init is logged and dropped,
            // so it counts as finished.
            if (this.m_TodoList.Count > 0)
            {
                var _job = this.m_TodoList.First();
                var _initFailed = false;
                if (null != _job)
                {
                    try
                    {
                        _job.Init();
                    }
                    catch (System.Exception ex)
                    {
                        Debug.LogFormat("初始化游戏数据{0}出错 error:{1}", _job.GetType().Name, ex.Message);
                        _initFailed = true;
                    }
                }
                this.m_TodoList.RemoveAt(0);
                // Inserting at the front while Done walks from the back makes the earliest started
                // job the first one polled.
                if (!_initFailed) this.m_DoingList.Insert(0, _job);
            }

            // Done runs every frame, even while jobs remain to start, because it is what pumps
            // IJob.Deal.
            if (!this.Done())
            {
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
            else
            {
                Debug.LogFormat("游戏资源初始化完成，耗时:{0}", this.ElapsedTime);
                // Reached once, since no further task is scheduled after this.
                WCGGSClientListener.onLocalResLoadOver();
            }

        }

        public bool Done()
        {
            var res = this.m_TodoList.Count == 0;
            // Walking backwards lets RemoveAt drop finished entries without skipping the next one.
            for (var i = this.m_DoingList.Count - 1; i >= 0; --i)
            {
                var _job = this.m_DoingList[i];
                if (null == _job) continue;

                if (!_job.Done)
                {
                    // Jobs without IJob advance only through their own callbacks and are just
                    // checked here.
                    var _Ijob = _job as IJob;
                    if (null != _Ijob)
                    {
                        try
                        {
                            _Ijob.Deal();
                        }
                        catch (System.Exception ex)
                        {
                            Debug.LogErrorFormat("执行{0}初始化任务出错, err:{1}", _job.GetType().Name, ex.Message);
                            // A job whose Deal throws is dropped and does not hold back
                            // completion, the same as a finished job.
                            this.m_DoingList.RemoveAt(i);
                            continue;
                        }
                    }

                    res = false;
                }
                else
                {
                    this.m_DoingList.RemoveAt(i);
                }
            }

            return res;
        }
    }

    /// <summary>
    /// Loads the common/shader.unity3d bundle, then the Ixdalor2ShaderVariants asset from it, and
    /// warms that collection up if it is not already warm. Done is set on bundle failure and in the
    /// asset callback even when the asset is not a ShaderVariantCollection, so a missing shader
    /// does not hold up startup.
    /// </summary>
    public class ShaderWarm : IGameInitJob
    {
        public bool Done
        {
            get;
            private set;
        }

        void shaderVariantCollectionLoaded(Object _obj)
        {
            var _collection = _obj as ShaderVariantCollection;
            if (null != _collection && !_collection.isWarmedUp)
            {
                _collection.WarmUp();
            }

            this.Done = true;
        }

        void assetbundleLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if (!_isSuc || null == _assetObj)
            {
                Debug.LogFormat("预热shader出错，无法正确加载common/shader assetbundle");
                this.Done = true;
            }
            else
            {
                _assetObj.loadAsyn("Ixdalor2ShaderVariants", this.shaderVariantCollectionLoaded);
                _assetObj.staticAssetBundle();
            }

        }
        public void Init()
        {
            SLGGameResModule.instance.loadAsset("common/shader.unity3d", this.assetbundleLoaded, null);
        }
    }

    /// <summary>
    /// Loads the refdata/ai.unity3d bundle, then starts an async load of all its TextAssets. Deal
    /// polls that request each frame; once it is done, Deal registers each text with
    /// LANRARIAGame.AddAI under the asset's name, discards the bundle and sets Done.
    /// </summary>
    public class AIDataInitJob : IGameInitJob, IJob
    {
        public bool Done
        {
            get;
            private set;
        }

        private ALAssetBundleObj _m_assetbundleObj;
        private AssetBundleRequest _m_abRequest;

        void assetbundleLoaded(bool _isSuc, ALAssetBundleObj _assetbundleObj)
        {
            if (!_isSuc || null == _assetbundleObj)
            {
                Debug.LogFormat("加载ai数据出错，无法正确加载refdata/ai.unity3d");
                this.Done = true;
            }
            else
            {
                this._m_assetbundleObj = _assetbundleObj;
                this._m_abRequest = this._m_assetbundleObj.assetBundle.LoadAllAssetsAsync<TextAsset>();
            }
        }

        public void Init()
        {
            SLGGameResModule.instance.loadAsset("refdata/ai.unity3d", this.assetbundleLoaded, null);
        }

        public void Deal()
        {
            // Null until the bundle callback has started the request, so earlier frames return
            // here.
            if (null == this._m_abRequest) return;

            if (!this._m_abRequest.isDone) return;

            var _objs = this._m_abRequest.allAssets;

            if (null != _objs)
            {
                foreach (var obj in _objs)
                {
                    var _txt = obj as TextAsset;
                    if (null != _txt)
                    {
                        Singleton<LANRARIAGame>.instance.AddAI(_txt.name, _txt.text);
                    }
                }
            }

            if (null != this._m_assetbundleObj)
            {
                this._m_assetbundleObj.discard();
            }

            this.Done = true;
        }

    }

    /// <summary>
    /// 游戏通用数据包加载
    /// </summary>
    public class GameCommonInfoInitJob : IGameInitJob, IJob
    {
        /// <summary>
        /// loadCommonAssetIndex counts loads requested, and loadedCount counts callbacks returned,
        /// whether they succeeded or failed.
        /// </summary>
        int loadCommonAssetIndex = 0;
        int loadedCount = 0;

        private bool _m_assetbundleLoad = false;

        void gameCommonInfoLoaded()
        {
            this._m_assetbundleLoad = true;
        }

        void commonAssetBundleLoad(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if (!_isSuc)
            {
                Debug.LogErrorFormat(string.Empty);
            }
        }

        public void Init()
        {
            SLGGameCommonInfo.instance.init(gameCommonInfoLoaded);
        }

        /// <summary>
        /// True once the common info has loaded and every listed bundle's callback has returned; if
        /// reading the list throws, the job counts as done. With three paths, Deal requests one per
        /// frame, and Done waits until loadedCount reaches 3.
        /// </summary>
        public bool Done
        {
            get
            {
                try
                {
                    return this._m_assetbundleLoad && this.loadedCount >= SLGGameCommonInfo.instance.obj.commonAssetBundlePathList.Count;
                }
                catch
                {
                    return true;
                }
            }
        }

        public void Deal()
        {
            if (!this._m_assetbundleLoad) return;

            // Stops requesting once every path has been requested; Done may still be waiting for
            // outstanding callbacks.
            if (this.loadCommonAssetIndex >= SLGGameCommonInfo.instance.obj.commonAssetBundlePathList.Count)
            {
                return;
            }

            var assetPath = SLGGameCommonInfo.instance.obj.commonAssetBundlePathList[loadCommonAssetIndex];
            ++loadCommonAssetIndex;

            SLGGameResModule.instance.loadAsset(
                    assetPath,
                    (bool _isSuc, ALAssetBundleObj _assetObj) =>
                    {
                        if (!_isSuc) {
                            Debug.LogErrorFormat("通用资源 {0} 加载失败", assetPath);
                        }
                        // Counted even on failure, so one bad bundle does not stall startup.
                        this.loadedCount++;
                    },
                    null
                );
        }
    }

    /// <summary>
    /// Finishes when CLRefDataModule.Init calls back; until then the manager keeps polling Done.
    /// </summary>
    public class RefDataInitJob : IGameInitJob
    {
        public bool Done
        {
            get;
            private set;
        }

        void InitCallback()
        {
            Done = true;
        }

        public void Init()
        {
            SLGGame.RefData.CLRefDataModule.Init(InitCallback);
        }
    }

    /// <summary>
    /// Finishes when LuaMainMono's LuaInit calls back.
    /// </summary>
    public class LuaInitJob : IGameInitJob
    {
        public bool Done
        {
            get;
            private set;
        }

        public void Init()
        {
            LuaMainMono.Instance.LuaInit(
                    () =>
                    {
                        this.Done = true;
                    }
                    );
        }
    }
}
