/*
 * Grid of world city entries that keeps a data list and binds each reusable item view to the entry
 * at its index. SetItemList replaces the list and sets the item count to its size. A null list is
 * ignored, so the previous contents stay. _refreshItemwnd passes null to any view whose index is
 * past the end of the list.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;

    public partial class GUIWndVisitCityGrid : _AALUGUIBasicGridSubWnd<GUIMonoVisitCityItem, GUIMonoVisitCityGrid, GUIWndVisitCityItem>
    {
        public GUIWndVisitCityGrid(GUIMonoVisitCityGrid _gridMono) : base(_gridMono)
        {
        }

        protected override GUIWndVisitCityItem _createItemWnd(GUIMonoVisitCityItem _itemMono)
        {
            return new GUIWndVisitCityItem(_itemMono);
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _refreshItemwnd(GUIWndVisitCityItem _itemWnd, int _itemIdx)
        {
            // An index at or past Count gets null, which GUIWndVisitCityItem.SetData ignores, so
            // that view keeps its previous text.
            if (_itemIdx >= this._m_lItemDataList.Count)
            {
                _itemWnd.SetData(null);
            }
            else
            {
                _itemWnd.SetData(this._m_lItemDataList[_itemIdx]);
            }
        }

        public void SetItemList(List<WorldCityInfo> _recordInfoList)
        {
            if (_recordInfoList != null)
            {
                // The list is kept by reference, so changes the caller makes to it later appear on
                // the next refresh.
                this._m_lItemDataList = _recordInfoList;
                if (this._m_lItemDataList == null)
                {
                    base.setItemCount(0);
                }
                else
                {
                    base.setItemCount(this._m_lItemDataList.Count);
                }
            }
        }
    }
}
