/*
 * One chest of the activity bar. SetData stores the box, shows the marker that matches its state
 * and labels the chest with the box ID. A click passes this item to _m_dClickItemDelegate when one
 * is set; discard clears that delegate.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A chest of the daily activity bar: locked, ready or opened; a click shows what is in it.</summary>
    public class GUIWndTaskBoxItem : _ATALBasicUISubWnd<GUIMonoTaskBoxItem>
    {
        public Action<GUIWndTaskBoxItem> _m_dClickItemDelegate;

        public ActivityTaskBox BoxInfo { get; private set; }

        public GUIWndTaskBoxItem(GUIMonoTaskBoxItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd)
            {
                ALUGUICommon.combineBtnClick(wnd.btnBox, _onClick);
            }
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
            // Dropping the delegate means a click after discard reaches nobody.
            _m_dClickItemDelegate = null;
        }

        public void SetData(ActivityTaskBox _box)
        {
            BoxInfo = _box;
            // Each marker tests one state, so Reach shows only goReach, and a state outside the
            // three shows no marker at all.
            ALUGUICommon.setGameObjEnable(wnd.goLocked, _box.state == TaskStatusType.UnReach);
            ALUGUICommon.setGameObjEnable(wnd.goReach, _box.state == TaskStatusType.Reach);
            ALUGUICommon.setGameObjEnable(wnd.goOpen, _box.state == TaskStatusType.Recieved);
            // The label shows the box ID itself, not a progress value.
            ALUGUICommon.setLabelTxt(wnd.txtValue, _box.boxId);
        }

        private void _onClick(GameObject _go)
        {
            if (null != _m_dClickItemDelegate)
            {
                _m_dClickItemDelegate(this);
            }
        }
    }
}
