/*
 * Keeps a pool of GUIWndActivityItem windows in _m_lItemWndList, one per activity group shown.
 * SetItemList reuses pooled items by index and creates new ones through addItemWnd only when there
 * are more groups than items. It fills and shows each used item, then hides the leftovers rather
 * than discarding them. The pool therefore shrinks only in _onDiscard. _createItemWnd is the
 * factory the base class calls to wrap each item mono.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;
namespace SLGGame
{
    public class GUIWndActivityContainer : _ATALUGUISubWndBasicContainer<GUIMonoActivityItem, GUIMonoActivityContainer, GUIWndActivityItem>
    {
        public GUIWndActivityContainer(GUIMonoActivityContainer _containerMono) : base(_containerMono)
        {
        }

        public List<GUIWndActivityItem> ItemWndList
        {
            get
            {
                return _m_lItemWndList;
            }
        }

        protected override GUIWndActivityItem _createItemWnd(GUIMonoActivityItem _itemMono)
        {
            return new GUIWndActivityItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            // The pool is created here, so SetItemList relies on init having run first.
            _m_lItemWndList = new List<GUIWndActivityItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {

            if (null != _m_lItemWndList)
            {
                for (int i = 0; i < _m_lItemWndList.Count; ++i)
                {
                    _m_lItemWndList[i].discard();
                }
                _m_lItemWndList.Clear();
                // Nulled after discarding so a repeated discard skips the loop.
                _m_lItemWndList = null;
            }
        }

        public void SetItemList(List<ActivityGroup> _itemInfoList)
        {
            // A null list returns at once and leaves every item as it was, shown or hidden.
            if (null == _itemInfoList)
            {
                return;
            }

            GUIWndActivityItem __tmpItemWnd = null;

            for (int i = 0; i < _itemInfoList.Count; ++i)
            {
                // Example: with 3 pooled items and 5 groups, indices 3 and 4 create new items;
                // with 5 pooled items and 2 groups, the loop below hides items 2 to 4.
                if (i >= _m_lItemWndList.Count)
                {
                    __tmpItemWnd = addItemWnd();
                    if (null == __tmpItemWnd)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(__tmpItemWnd);
                }

                // New and reused items both go through the same fill-and-show step.
                __tmpItemWnd = _m_lItemWndList[i];
                __tmpItemWnd.SetData(_itemInfoList[i]);
                __tmpItemWnd.showWnd();
            }

            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; ++i)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }
    }
}
