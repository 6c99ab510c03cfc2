/*
 * Shows modal messages one at a time from a first-in, first-out queue. A new item is appended and
 * shown straight away only when nothing is showing. Showing an item sets a flag that stays set
 * until setMesShowDone is called. Clearing the flag does not show the next item, so
 * tryPopAndShowNotice must be called again to continue the queue.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [GCOptimize]
    [Hotfix]
    public class WCGPMesMgr
    {
        /// <summary>
        /// Pending messages in arrival order; the front item is removed before it is shown.
        /// </summary>
        private LinkedList<_IWCGMesItem> _m_lMesItemList;
        /// <summary>
        /// True from the moment an item is shown until setMesShowDone; while set,
        /// tryPopAndShowNotice returns without popping.
        /// </summary>
        private bool _m_bIsShowing;

        private static WCGPMesMgr _g_instance = new WCGPMesMgr();


        protected WCGPMesMgr()
        {
            this._m_lMesItemList = new LinkedList<_IWCGMesItem>();
            this._m_bIsShowing = false;
        }


        public static WCGPMesMgr instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new WCGPMesMgr();
                }

                return _g_instance;
            }
        }


        public void showMes(_IWCGMesItem _mesItem)
        {
            this._m_lMesItemList.AddLast(_mesItem);
            this.tryPopAndShowNotice();
        }


        public void showOneBtnMes(string _mes, string _btnTxt, System.Action _clickDelegate = null)
        {
            if(SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.isShow)
            {
                //如果转圈提示界面是显示状态，先关闭
                SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.hideWnd();
            }

            this.showMes(new WCGMesItem_OneBtn(_mes, _btnTxt, _clickDelegate));
        }


        public void showTwoBtnMes(string _mes, string _leftBtnTxt, Action _clickLeftBtnDelegate, string _rightBtnTxt, Action _clickRightBtnDelegate)
        {
            if (SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.isShow)
            {
                //如果转圈提示界面是显示状态，先关闭
                SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.hideWnd();
            }

            this.showMes(new WCGMesItem_TwoBtn(_mes, _leftBtnTxt, _clickLeftBtnDelegate, _rightBtnTxt, _clickRightBtnDelegate));
        }


        public void setMesShowDone()
        {
            this._m_bIsShowing = false;
        }


        public void tryPopAndShowNotice()
        {
            if (this._m_bIsShowing)
            {
                return;
            }

            _IWCGMesItem _item;

            // Null entries are dropped and the loop continues; for example, the queue [null, A, B]
            // loses the null, shows A, and leaves B queued.
            while(this._m_lMesItemList.Count > 0)
            {
                _item = this._m_lMesItemList.First.Value;

                if (_item == null)
                {
                    this._m_lMesItemList.RemoveFirst();
                }
                else
                {
                    this._m_lMesItemList.RemoveFirst();
                    this._m_bIsShowing = true;
                    _item.showMes();
                    break;
                }
            }
        }
    }
}
