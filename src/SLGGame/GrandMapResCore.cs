/*
 * Loads grand map data of type SOGrandMap through SLGGameResModule and keeps one core for it. The
 * static field builds the core on first use, and its constructor registers it with the module, so
 * discard can be reached through SLGResCoreInterface. For each ID pair the core creates a
 * GrandMapLoadedObjInfo. That info asks SOGrandMap for the asset path and name, points back at
 * this core and wraps its result in GrandMapResObj. Every request gets the single loaded
 * SOGrandMap.
 */
using UnityEngine;

namespace SLGGame
{
    public class GrandMapResCore : _ATALObjCore<SOGrandMap>, SLGResCoreInterface
    {
        public GrandMapResCore()
        {
            //注册资源Core
            SLGGameResModule.instance.AddResCore(this);
        }


        /// <summary>
        /// Usually returns the core from the field initializer; a new, separately registered core
        /// is built only if the field is null.
        /// </summary>
        public static GrandMapResCore instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new GrandMapResCore();
                }
                return _g_instance;
            }
        }

        private static GrandMapResCore _g_instance = new GrandMapResCore();

        //释放
        public void discard()
        {

            // Empties the loaded-info dictionary in one step without touching the entries.
            _m_dLoadedObjInfoDic.Clear();
        }

        //重写创建ALGameObjInfo方法
        protected override _ATALLoadedObjInfo<SOGrandMap> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new GrandMapLoadedObjInfo(_mainId, _subId);
        }

    }

    public class GrandMapLoadedObjInfo : _ATALLoadedObjInfo<SOGrandMap>
    {
        //由地形ID构建
        protected internal GrandMapLoadedObjInfo(MapTerrainIndex _indexInfo)
            : base(_indexInfo)
        {
        }

        //由资源ID构建
        protected internal GrandMapLoadedObjInfo(int _mainId, int _subId)
            : base(_mainId, _subId)
        {
        }

        //重写获取路径
        protected override string _getAssetPath(int _mainId, int _subId)
        {
            // The sub ID plays no part: both path and name come from the main ID alone.
            return SOGrandMap.GetAssetPath(_mainId);
        }

        //重写获取名称
        protected override string _getObjName(int _mainId, int _subId)
        {
            return SOGrandMap.GetObjName(_mainId);
        }

        //重写返回
        protected override GarvaFen.ALResourceCore _getALResourceCore()
        {
            return SLGGameResModule.instance;
        }

        //重写返回SLGMapCore接口实例
        protected override _ATALObjCore<SOGrandMap> _getObjCore()
        {
            return GrandMapResCore.instance;
        }

        //重写获取LoadObj
        protected override _ATALObjResObj<SOGrandMap> _createResObj()
        {
            return new GrandMapResObj(this);
        }



        //////////////重写实现简单池化方法///////////////////
        public override SOGrandMap _cloneObj()
        {
            // No copy is made, so every caller shares the loaded SOGrandMap and _releaseCloneObj
            // has nothing to release.
            return obj;
        }

        //重写不做任何实际内容
        public override void _releaseCloneObj(SOGrandMap _obj)
        {
        }

        //重写创建时的动作
        protected override void _onInitObj(SOGrandMap _obj)
        {
        }



        //重写释放后的动作
        protected override void _onDiscard()
        {
        }


    }

    //资源
    public class GrandMapResObj : _ATALObjResObj<SOGrandMap>
    {
        protected internal GrandMapResObj(_ATALLoadedObjInfo<SOGrandMap> _loadedInfo)
           : base(_loadedInfo)
        {

        }

        //克隆一个ResObj
        public override _ATALObjResObj<SOGrandMap> cloneResObj()
        {
            // Clones wrap the same loaded info and so refer to the same SOGrandMap.
            return new GrandMapResObj(loadedInfo);
        }
    }
}
