/*
 * Shows the player's halos in a panel backed by a fixed set of view items from the prefab. A
 * wrapper is built for each item at init. InitHaloInfo fills the first items with halo ids, hides
 * the rest and stores the halo count. SetHaloShow changes the panel only when that count is above
 * zero.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndBattlePlayerHalo : _ATALBasicUISubWnd<GUIMonoBattlePlayerHalo>
    {
        public GUIWndBattlePlayerHalo(GUIMonoBattlePlayerHalo _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // Wrappers keep the same indexes as wnd.haloViewItemList; InitHaloInfo relies on this
            // to toggle the matching prefab object.
            _m_HaloViewItemList = new List<GUIWndHaloViewItem>();
            for (int i = 0; i < wnd.haloViewItemList.Count; i++)
            {
                _m_HaloViewItemList.Add(new GUIWndHaloViewItem(wnd.haloViewItemList[i]));
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_HaloViewItemList.Count; i++)
            {
                _m_HaloViewItemList[i].discard();
            }
            // Each wrapper is discarded, then the list is emptied.
            _m_HaloViewItemList.Clear();
        }

        protected override void _onReset()
        {
        }

        public void SetHaloShow(bool _isShow)
        {
            // With no halos the panel keeps its current state, whatever _isShow is.
            if (_m_HaloNum > 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.goHaloPanel, _isShow);
            }
        }

        public void InitHaloInfo(List<int> _haloList)
        {
            _m_HaloNum = _haloList.Count;
            // The label shows the full list length even when there are fewer slots: 5 ids and 3
            // slots give "5" with three cards shown.
            ALUGUICommon.setLabelTxt(wnd.txtHaloNum, _m_HaloNum);
            for (int i = 0; i < _m_HaloViewItemList.Count; i++)
            {
                if (i < _haloList.Count)
                {
                    _m_HaloViewItemList[i].InitHaloInfo(_haloList[i]);
                    ALUGUICommon.setGameObjEnable((MonoBehaviour)wnd.haloViewItemList[i], true);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable((MonoBehaviour)wnd.haloViewItemList[i], false);
                }
            }
        }
    }
}
