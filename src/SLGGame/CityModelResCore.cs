/*
 * Loads city terrain data of type SoMap through SLGGameResModule and keeps one core for it. The
 * static field builds the core on first use, and its constructor registers it with the module, so
 * discard is reachable through SLGResCoreInterface. For each ID pair the core creates a
 * CityTerrainLoadedObjInfo. That info asks SoMap for the asset path and name, points back at this
 * core and wraps its result in CityTerrainResObj. Every request shares the single loaded SoMap.
 */
using UnityEngine;

namespace SLGGame
{
    //贴图容器
    public class CityMapTerrainResCore : _ATALObjCore<SoMap>, SLGResCoreInterface
    {
        public CityMapTerrainResCore()
        {
            //注册资源Core
            SLGGameResModule.instance.AddResCore(this);
        }

        /// <summary>
        /// Normally the field initializer has already built and registered the core; a second one
        /// is built only if the field is null.
        /// </summary>
        public static CityMapTerrainResCore instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new CityMapTerrainResCore();
                }
                return _g_instance;
            }
        }

        private static CityMapTerrainResCore _g_instance = new CityMapTerrainResCore();

        //释放
        public void discard()
        {

            // Clears the loaded-info dictionary without calling anything on the entries.
            _m_dLoadedObjInfoDic.Clear();
        }

        //重写创建ALGameObjInfo方法
        protected override _ATALLoadedObjInfo<SoMap> _createLoadedObjInfo(int _mainId, int _subId)
        {
            return new CityTerrainLoadedObjInfo(_mainId, _subId);
        }
    }

    public class CityTerrainLoadedObjInfo : _ATALLoadedObjInfo<SoMap>
    {
        //由地形ID构建
        protected internal CityTerrainLoadedObjInfo(MapTerrainIndex _indexInfo)
            : base(_indexInfo)
        {
        }

        //由资源ID构建
        protected internal CityTerrainLoadedObjInfo(int _mainId, int _subId)
            : base(_mainId, _subId)
        {
        }

        //重写获取路径
        protected override string _getAssetPath(int _mainId, int _subId)
        {
            // Only the main ID selects the asset; the sub ID is ignored here and in _getObjName.
            return SoMap.GetAssetPath(_mainId);
        }

        //重写获取名称
        protected override string _getObjName(int _mainId, int _subId)
        {
            return SoMap.GetObjName(_mainId);
        }

        //重写返回
        protected override GarvaFen.ALResourceCore _getALResourceCore()
        {
            return SLGGameResModule.instance;
        }

        //重写返回ObjCore实例
        protected override _ATALObjCore<SoMap> _getObjCore()
        {
            return CityMapTerrainResCore.instance;
        }

        //重写获取LoadObj
        protected override _ATALObjResObj<SoMap> _createResObj()
        {
            return new CityTerrainResObj(this);
        }



        //////////////重写实现简单池化方法///////////////////
        public override SoMap _cloneObj()
        {
            // Returns the shared loaded SoMap rather than a copy, so _releaseCloneObj has nothing
            // to undo.
            return this.obj;
        }

        //重写不做任何实际内容
        public override void _releaseCloneObj(SoMap _obj)
        {
        }

        //重写创建时的动作
        protected override void _onInitObj(SoMap _obj)
        {
        }



        //重写释放后的动作
        protected override void _onDiscard()
        {

        }


    }

    //城市资源
    public class CityTerrainResObj : _ATALObjResObj<SoMap>
    {
        protected internal CityTerrainResObj(_ATALLoadedObjInfo<SoMap> _loadedInfo)
           : base(_loadedInfo)
        {

        }

        //克隆一个ResObj
        public override _ATALObjResObj<SoMap> cloneResObj()
        {
            // Each clone wraps the same loaded info, so all clones refer to one SoMap.
            return new CityTerrainResObj(loadedInfo);
        }
    }
}
