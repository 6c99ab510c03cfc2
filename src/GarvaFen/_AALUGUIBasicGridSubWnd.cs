/*
 * Wraps a grid mono that already exists and drives its item list. Counts and refreshes go to that
 * list together with the grid mono and the two subclass hooks. The move methods set the grid's
 * vertical position, where 1 is the top and 0 the bottom.
 */
namespace GarvaFen
{
    /// <summary>
    /// A grid inside a window: setItemCount makes one item per data entry from the grid's template and
    /// refreshes each through _refreshItemwnd.
    /// </summary>
    public abstract class _AALUGUIBasicGridSubWnd<IM, GM, IW> : _ATALBasicUISubWnd<GM>
        where IM : _TALUGUIMonoGridItem
        where GM : _TALUGUIMonoGridWnd<IM>
        where IW : _ATALUGUIBasicGridItemWnd<IM>
    {
        private ALUGUIGridItemList<IM, IW> _m_lItems = new ALUGUIGridItemList<IM, IW>();

        protected _AALUGUIBasicGridSubWnd(GM _gridMono) : base(_gridMono)
        {
            // The template is hidden so that only its clones show.
            if (null != _gridMono && null != _gridMono.itemTemplate)
            {
                _gridMono.itemTemplate.gameObject.SetActive(false);
            }
        }

        public int totalCount { get { return _m_lItems.totalCount; } }

        protected abstract IW _createItemWnd(IM _itemMono);
        protected abstract void _refreshItemwnd(IW _itemWnd, int _itemIdx);

        public void setItemCount(int _count)
        {
            _m_lItems.setItemCount(_count, wnd, _createItemWnd, _refreshItemwnd);
        }

        public void setInitItemCount(int _count)
        {
            setItemCount(_count);
            moveToTop();
        }

        public void forceRefreshAllItem()
        {
            _m_lItems.refreshAll(_refreshItemwnd);
        }

        public void moveToTop()
        {
            ALUGUIGridItemList<IM, IW>.setVertical(wnd, 1f);
        }

        public void moveToRealTop()
        {
            moveToTop();
        }

        public void moveToRealBottom()
        {
            ALUGUIGridItemList<IM, IW>.setVertical(wnd, 0f);
        }

        /// <summary>_rate runs from 0 (top) to 1 (bottom).</summary>
        public void moveToVerticalRate(float _rate)
        {
            // The rate is flipped: a rate of 0.25 gives 0.75, a quarter of the way down from the
            // top.
            ALUGUIGridItemList<IM, IW>.setVertical(wnd, 1f - _rate);
        }

        public override void discard()
        {
            // The base discard runs first, so _onHideWnd and _onDiscard run while the items still
            // exist; the items are dropped after that.
            base.discard();
            _m_lItems.discard();
        }
    }
}
