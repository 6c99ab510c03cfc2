/*
 * Pools world city grid widgets for the base cache. New items are copies of a template placed
 * under the grid root, reset items are hidden, and discarded items release their window and
 * destroy its object.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Pool of world city grid widgets, placed under the shared grid root.
    /// </summary>
    public class WorldMapGridUICache : _AALUICacheController<GUIWndWorldMapGrid, GUIMonoWorldMapGrid>
    {
        public WorldMapGridUICache(int _minCount, int _maxCount) : base(_minCount, _maxCount)
        {
        }

        protected override string _warningTxt
        {
            get { return "WorldMapGridUICache"; }
        }

        protected override GUIWndWorldMapGrid _createItem(GUIMonoWorldMapGrid _template)
        {
            if (null == _template)
            {
                return null;
            }
            GUIMonoWorldMapGrid mono = Object.Instantiate<GUIMonoWorldMapGrid>(_template);
            // The parent is the transform _onInit takes from the grid root; false keeps the copy's
            // local layout instead of its world position.
            mono.transform.SetParent(_m_tParentTrans, false);
            mono.transform.localScale = Vector3.one;
            return new GUIWndWorldMapGrid(mono);
        }

        protected override void _discardItem(GUIWndWorldMapGrid _item)
        {
            if (null != _item)
            {
                // The window wrapper is discarded before its game object is destroyed.
                _item.discard();
                if (null != _item.wnd)
                {
                    Object.Destroy(_item.wnd.gameObject);
                }
            }
        }

        protected override void _resetItem(GUIWndWorldMapGrid _item)
        {
            _item.hideWnd();
        }

        protected override void _onInit(GUIMonoWorldMapGrid _template)
        {
            _m_tParentTrans = Singleton<WorldMapGridCacheMgr>.instance.GridRootGo.transform;
        }
    }
}
