/*
 * Two pools of GameObject copies made from a template, both built on GarvaFen's cache controller.
 * Each constructor registers its pool with SLGGameResModule, so the module can discard it through
 * SLGResCacheInterface. The base class calls _createItem to instantiate a copy, _resetItem to hide
 * a recycled one and _discardItem to release one. The map sprite pool takes its size limits from
 * the caller, while the marching path pool always uses 5 and 20.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 2D贴图 根据阶段为Cache
    /// </summary>
    public class GrandMap2DSpriteCache :
        GarvaFen._AALCacheController<GameObject, GameObject>,
        SLGResCacheInterface
    {
        //构造
        public GrandMap2DSpriteCache(int _minCount, int _maxCount)
            : base(_minCount, _maxCount)
        {
            SLGGameResModule.instance.AddResCache(this);
        }

        /// <summary>
        /// Label this pool hands to the base controller through _warningTxt.
        /// </summary>
        protected override string _warningTxt
        {
            get
            {
                return "MapGrandSpriteCache";
            }
        }

        //创建一个新对象
        protected override GameObject _createItem(GameObject _template)
        {
            if (_template == null) return null;
            return GameObject.Instantiate(_template);
        }

        //直接销毁对象
        protected override void _discardItem(GameObject _item)
        {
            // Unity's overloaded == also treats an already destroyed object as null, so such items
            // are skipped instead of released again.
            if (null == _item || null == _item.transform) return;
            GarvaFen.ALCommon.releaseGameObj(_item);
        }

        //初始化时显示
        protected override void _onInit(GameObject _template)
        {
            if (null == _template || null == _template.transform) return;
            // Unlike MarchingPathGoCache, this pool makes its template visible when it is
            // initialized.
            GarvaFen.ALUGUICommon.setGameObjEnable(_template, true);
        }

        //回收时隐藏
        protected override void _resetItem(GameObject _item)
        {
            if (null == _item || null == _item.transform) return;
            // Recycled items stay alive but hidden.
            GarvaFen.ALUGUICommon.setGameObjEnable(_item, false);
        }

        void SLGResCacheInterface.discard()
        {
            // Explicit implementation so a discard through the resource module's interface reaches
            // the base controller's discard.
            discard();
        }



    }

    //引路GameObject的缓存
    public class MarchingPathGoCache :
        GarvaFen._AALCacheController<GameObject, GameObject>,
        SLGResCacheInterface
    {


        /// <summary>
        /// Fixed limits of 5 and 20 are passed to the base controller as its minimum and maximum
        /// counts.
        /// </summary>
        public MarchingPathGoCache()
            : base(5, 20)
        {
            SLGGameResModule.instance.AddResCache(this);
        }

        protected override string _warningTxt
        {
            get
            {
                return "MarchingPathGoCache";
            }
        }

        //创建一个新对象
        protected override GameObject _createItem(GameObject _template)
        {
            if (_template == null) return null;
            return GameObject.Instantiate(_template);
        }

        //直接销毁对象
        protected override void _discardItem(GameObject _item)
        {
            if (null == _item || null == _item.transform) return;
            GarvaFen.ALCommon.releaseGameObj(_item);
        }

        //初始化
        protected override void _onInit(GameObject _template)
        {
            // Only the null guard runs; the template's visibility is left as it is.
            if (null == _template || null == _template.transform) return;
        }

        //回收时隐藏
        protected override void _resetItem(GameObject _item)
        {
            if (null == _item || null == _item.transform) return;
            GarvaFen.ALUGUICommon.setGameObjEnable(_item, false);
        }

        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }


}
