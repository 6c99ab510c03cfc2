/*
 * Drives a scrolling grid of battle record rows. RefreshListData stores the list and sets the row
 * count. The base grid then calls _refreshItemwnd for each row, which hands the matching record to
 * that row's SetInfo.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using UnityEngine;
namespace SLGGame
{
    public partial class GUIWndArenaRecordGrid : 
           _AALUGUIBasicGridSubWnd<
                GUIMonoArenaRecordGridItem,
               GUIMonoArenaRecordGrid,
               GUIWndArenaRecordGridItem>
    {
        public GUIWndArenaRecordGrid(GUIMonoArenaRecordGrid _containerMono) : base(_containerMono)
        {
            // Starts with an empty list, so the index check skips any rows requested before the
            // first RefreshListData.
            recordList = new List<GC2GS_ArenaBattleRecordInfo>();
        }

        protected override GUIWndArenaRecordGridItem _createItemWnd(GUIMonoArenaRecordGridItem _itemMono)
        {
            GUIWndArenaRecordGridItem _item = new GUIWndArenaRecordGridItem(_itemMono);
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

        protected override void _refreshItemwnd(GUIWndArenaRecordGridItem _itemWnd, int _itemIdx)
        {
            // A null list, or an index past the end of the list, leaves the row unchanged.
            if (null == recordList)
                return;

            if (_itemIdx >= recordList.Count)
                return;

            _itemWnd.SetInfo(recordList[_itemIdx]);
        }

        public void RefreshListData(List<GC2GS_ArenaBattleRecordInfo> _recordList)
        {
            // Resets the scroll to the top. The caller's list is kept by reference, and a null
            // list gives zero rows.
            moveToTop();

            recordList = _recordList;
            if (null == recordList)
                setInitItemCount(0);
            else
                setInitItemCount(recordList.Count);
        }

       
    }
}
