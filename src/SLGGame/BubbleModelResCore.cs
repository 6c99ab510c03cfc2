/*
 * Loads effect prefabs as GameObjects through SLGGameResModule and keeps one core for them. A
 * static field builds the core on first use, and its constructor registers it with the module, so
 * the module can reach discard through SLGResCoreInterface. For each main and sub ID the core
 * makes a BubbleModelLoadedObjInfo. That info supplies the asset path and object name, points back
 * at this core and the module, and wraps its result in ModelResObj. Pooling is minimal: every
 * request gets the one loaded object.
 */
using UnityEngine;

namespace SLGGame
{
    public class BubbleModelResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
    {
        public BubbleModelResCore()
        {
            //注册资源Core
            SLGGameResModule.instance.AddResCore(this);
        }

        /// <summary>
        /// Normally returns the core built by the static field initializer; a new core is built and
        /// registered only if the field is null.
        /// </summary>
        public static BubbleModelResCore instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new BubbleModelResCore();
                }
                return _g_instance;
            }
        }

        private static BubbleModelResCore _g_instance = new BubbleModelResCore();

        //释放
        public void discard()
        {

            // Empties the base class's loaded-info dictionary in one step; nothing is called on
            // the entries themselves.
            _m_dLoadedObjInfoDic.Clear();
        }

        //重写创建ALGameObjInfo方法
        protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new BubbleModelLoadedObjInfo(_mainId, _subId);
        }

        class BubbleModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
        {
            //由气泡索引构建
            protected internal BubbleModelLoadedObjInfo(ResourcesBubbleIndex _indexInfo)
                : base(_indexInfo)
            { }

            //由资源ID构建
            protected internal BubbleModelLoadedObjInfo(int _mainId, int _subId)
                : base(_mainId, _subId)
            { }

            //重写获取路径
            protected override string _getAssetPath(int _mainId, int _subId)
            {
                // Uses the info's own mainId rather than the parameters, so the sub ID never
                // changes the asset: main ID 12 with any sub ID gives "sfx/sfx_12".
                return "sfx/sfx_" + this.mainId;
            }

            //重写获取名称
            protected override string _getObjName(int _mainId, int _subId)
            {
                // Main ID 12 and sub ID 3 give "sfx_12_3", so two sub IDs share one asset path but
                // get different names.
                return "sfx_" + this.mainId + "_" + this.subId;
            }


            //重写返回Core
            protected override GarvaFen.ALResourceCore _getALResourceCore()
            {
                return SLGGameResModule.instance;
            }

            //重写返回ObjCore实例
            protected override _ATALObjCore<GameObject> _getObjCore()
            {
                // This returns this core's instance, so these infos are tied to it.
                return BubbleModelResCore.instance;
            }

            //重写获取LoadObj
            protected override _ATALObjResObj<GameObject> _createResObj()
            {
                return new ModelResObj(this);
            }

            //////////////重写实现简单池化方法///////////////////

            public override GameObject _cloneObj()
            {
                // Hands out the loaded object itself, not a copy, so every caller shares one
                // instance and _releaseCloneObj has nothing to free.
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
        class ModelResObj : _ATALObjResObj<GameObject>
        {
            protected internal ModelResObj(_ATALLoadedObjInfo<GameObject> _loadedInfo)
               : base(_loadedInfo)
            {

            }

            //克隆一个ResObj
            public override _ATALObjResObj<GameObject> cloneResObj()
            {
                // The clone wraps the same loaded info, so clones refer to one underlying object.
                return new ModelResObj(loadedInfo);
            }
        }

    }
}
