using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A top window that is a grid: setItemCount makes one item per data entry from the grid's template
    /// and refreshes each through _refreshItemwnd.
    /// </summary>
    public abstract class _AALUGUIBasicGridWnd<IM, GM, IW> : _AALBasicUIWnd
        where IM : _TALUGUIMonoGridItem
        where GM : _TALUGUIMonoGridWnd<IM>
        where IW : _ATALUGUIBasicGridItemWnd<IM>
    {
        private GM _m_wWnd;
        private ALUGUIGridItemList<IM, IW> _m_lItems = new ALUGUIGridItemList<IM, IW>();
        private int _m_iWaitCount = -1;

        protected _AALUGUIBasicGridWnd(EALUIWndLayer _layer) : base(_layer)
        {
        }

        public GM wnd { get { return _m_wWnd; } }

        protected abstract IW _createItemWnd(IM _itemMono);
        protected abstract void _refreshItemwnd(IW _itemWnd, int _itemIdx);

        protected override bool _bindMono(GameObject _go)
        {
            _m_wWnd = _go.GetComponent<GM>();
            if (null != _m_wWnd && null != _m_wWnd.itemTemplate)
            {
                _m_wWnd.itemTemplate.gameObject.SetActive(false);
            }
            return null != _m_wWnd;
        }

        protected override void _unbindMono()
        {
            _m_lItems.discard();
            _m_wWnd = null;
        }

        /// <summary>Before the window is loaded the count is kept and applied once it is.</summary>
        public void setItemCount(int _count)
        {
            if (null == _m_wWnd)
            {
                _m_iWaitCount = _count;
                load(_applyWaitCount);
                return;
            }
            _m_lItems.setItemCount(_count, _m_wWnd, _createItemWnd, _refreshItemwnd);
        }

        private void _applyWaitCount()
        {
            if (_m_iWaitCount >= 0)
            {
                int count = _m_iWaitCount;
                _m_iWaitCount = -1;
                setItemCount(count);
            }
        }
    }
}
