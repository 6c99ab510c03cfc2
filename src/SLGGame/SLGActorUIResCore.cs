/*
 * Loads actor UI prefabs as GameObjects through SLGGameResModule and keeps one core for them. A
 * static field builds the core on first use, and its constructor registers it with the module, so
 * discard is reachable through SLGResCoreInterface. For each main and sub ID the core creates a
 * WCGGModelLoadedObjInfo. That info asks SLGSOActorUI for the asset path and object name, points
 * back at this core and wraps its result in WCGGModelResObj. Requests share the one loaded
 * GameObject instead of getting copies.
 */
using UnityEngine;

namespace SLGGame
{
    public class SLGActorUIResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
    {
        public SLGActorUIResCore()
        {
            //注册资源Core
            SLGGameResModule.instance.AddResCore(this);
        }

        /// <summary>
        /// Normally returns the core built by the field initializer; another core is built and
        /// registered only if the field is null.
        /// </summary>
        public static SLGActorUIResCore instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new SLGActorUIResCore();
                }
                return _g_instance;
            }
        }

        private static SLGActorUIResCore _g_instance = new SLGActorUIResCore();

        //释放
        public void discard()
        {

            // Clears all cached loaded infos at once; nothing is called on the entries themselves.
            _m_dLoadedObjInfoDic.Clear();
        }

        //重写创建ALGameObjInfo方法
        protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new WCGGModelLoadedObjInfo(_mainId, _subId);
        }

        class WCGGModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
        {
            //由模型索引构建
            protected internal WCGGModelLoadedObjInfo(WCGModelIndex _indexInfo)
                : base(_indexInfo)
            { }

            //由资源ID构建
            protected internal WCGGModelLoadedObjInfo(int _mainId, int _subId)
                : base(_mainId, _subId)
            { }

            //重写获取路径
            protected override string _getAssetPath(int _mainId, int _subId)
            {
                // The path depends only on the main ID, while _getObjName below also uses the sub
                // ID, so several sub IDs can share one asset path.
                return SLGSOActorUI.GetAssetPath(_mainId);
            }

            //重写获取名称
            protected override string _getObjName(int _mainId, int _subId)
            {
                return SLGSOActorUI.GetObjName(_mainId,_subId);
            }

            //重写返回Core
            protected override GarvaFen.ALResourceCore _getALResourceCore()
            {
                return SLGGameResModule.instance;
            }

            //重写返回ObjCore实例
            protected override _ATALObjCore<GameObject> _getObjCore()
            {
                return SLGActorUIResCore.instance;
            }

            //重写获取LoadObj
            protected override _ATALObjResObj<GameObject> _createResObj()
            {
                return new WCGGModelResObj(this);
            }

            //////////////重写实现简单池化方法///////////////////

            public override GameObject _cloneObj()
            {
                // Every request gets the same loaded GameObject, not an instance of it, so
                // _releaseCloneObj does nothing.
                return this.obj;
            }

            //重写不做任何实际内容
            public override void _releaseCloneObj(GameObject _obj)
            {
            }

            //重写创建时的动作
            protected override void _onInitObj(GameObject _obj)
            {
            }



            //重写释放后的动作
            protected override void _onDiscard()
            {

            }
        }

        //资源
        class WCGGModelResObj : _ATALObjResObj<GameObject>
        {
            protected internal WCGGModelResObj(_ATALLoadedObjInfo<GameObject> _loadedInfo)
               : base(_loadedInfo)
            {

            }

            //克隆一个ResObj
            public override _ATALObjResObj<GameObject> cloneResObj()
            {
                // The clone wraps the same loaded info, so it refers to the same GameObject as the
                // original.
                return new WCGGModelResObj(loadedInfo);
            }
        }
    }
}
