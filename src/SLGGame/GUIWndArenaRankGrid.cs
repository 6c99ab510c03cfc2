/*
 * Feeds a scrolling grid of arena opponent rows from a list of opponent infos. RefreshListData
 * sets the list and the item count. The base grid then calls _refreshItemwnd for each row it
 * needs, which passes the matching entry to that row's SetInfo.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using UnityEngine;
namespace SLGGame
{
    public partial class GUIWndArenaRankGrid :
           _AALUGUIBasicGridSubWnd<
                GUIMonoArenaRankGridItem,
               GUIMonoArenaRankGrid,
               GUIWndArenaRankGridItem>
    {
        public GUIWndArenaRankGrid(GUIMonoArenaRankGrid _containerMono) : base(_containerMono)
        {
            rankerList = new List<GC2GS_Arena1OpponestInfo>();
        }

        protected override GUIWndArenaRankGridItem _createItemWnd(GUIMonoArenaRankGridItem _itemMono)
        {
            GUIWndArenaRankGridItem _item = new GUIWndArenaRankGridItem(_itemMono);
            return _item;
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

        protected override void _refreshItemwnd(GUIWndArenaRankGridItem _itemWnd, int _itemIdx)
        {
            // A null list, or an index past the end of the list, leaves the row as it was.
            if (null == rankerList)
                return;

            if (_itemIdx >= rankerList.Count)
                return;
            _itemWnd.SetInfo(rankerList[_itemIdx]);
        }

        public void RefreshListData(List<GC2GS_Arena1OpponestInfo> _rankerList)
        {
            // Scrolls back to the top before swapping the data. The caller's list is kept by
            // reference, and a null list shows zero rows.
            moveToTop();

            rankerList = _rankerList;
            if (null == rankerList)
                setInitItemCount(0);
            else
                setInitItemCount(rankerList.Count);
        }

       

    }
}
