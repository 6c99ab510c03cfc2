/*
 * Drives a scrolling chat list. RefreshChatContainer keeps the caller's ChatInfo list, sets the
 * grid's item count to its length and scrolls to the bottom one frame later. The base grid then
 * calls _refreshItemwnd for each visible row, which hands the matching ChatInfo to a
 * GUIWndChatItem built by _createItemWnd. Reset and discard drop the row list and the stored
 * messages.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


namespace SLGGame
{
    // NUIWnd Gen
    public partial class GUIWndChatContainer : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoChatItem, GUIMonoChatContainer, GUIWndChatItem>
    {
        public GUIWndChatContainer(GUIMonoChatContainer _gridMono) : base(_gridMono) { }

        // FUNCTIONS
        protected override GUIWndChatItem _createItemWnd(GUIMonoChatItem _itemMono)
        {

            return new GUIWndChatItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndChatItem _itemWnd, int _itemIdx)
        {
            // Rows past the end of the stored list are left as they were; with 5 messages, index 5
            // returns here.
            if (_itemIdx >= _m_lChatInfoList.Count)
            {
                return;
            }
            
            _itemWnd.RefreshChatItem(_m_lChatInfoList[_itemIdx]);

        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Lists are only created once the view exists; RefreshChatContainer later replaces the
            // info list with the caller's own list.
            _m_lChatList = new List<GUIWndChatItem>();
            _m_lChatInfoList = new List<ChatInfo>();
        }

        protected override void _onShowWnd()
        {
           
        }

        protected override void _onHideWnd()
        {
           
        }

        protected override void _onReset()
        {
            if(null != _m_lChatList)
            {
                _m_lChatList.Clear();
            }

            if(null != _m_lChatInfoList)
            {
                // This replaces the list rather than clearing it, so the list the caller passed to
                // RefreshChatContainer, held here by reference, is not emptied.
                _m_lChatInfoList = new List<ChatInfo>();
            }
        }

        protected override void _onDiscard()
        {
            if(null != _m_lChatList)
            {
                _m_lChatList.Clear();
            }
            _m_lChatList = null;

            _m_lChatInfoList = null;
        }

        public void RefreshChatContainer(List<ChatInfo> _chatInfoList)
        {
            if(null == _chatInfoList)
            {
                return;
            }
            _m_lChatInfoList = _chatInfoList;

            setItemCount(_chatInfoList.Count);
            // The scroll to the bottom is queued for the next frame instead of running now, so it
            // comes after setItemCount has been applied.
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new GarvaFen.ALCommonActionMonoTask(()=>{ moveToRealBottom(); }));
            
        }
    }


}
