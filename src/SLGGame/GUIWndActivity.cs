/*
 * Shows a list of activity groups read from ActivityMgr, sorted with ActivityMgr.SortActivity, and
 * keeps the list current while the window is open. Init wraps the container mono in a
 * GUIWndActivityContainer if the prefab has one, and wires the close button. Each show rebuilds
 * the list and registers for ACTIVITY_ADD and ACTIVITY_DEL. Each hide hides every item window and
 * unregisters both messages, so updates arrive only while the window is visible.
 */
using UnityEngine;
using System;
using GarvaFen;
namespace SLGGame
{
    public partial class GUIWndActivity : SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>
    {
        public GUIWndActivity() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoActivity.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoActivity.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            // The container wrapper exists only when the prefab has the container mono;
            // SetActivityList and _onDiscard check for null before using it.
            if (null != wnd.monoActivityContainer)
            {
                _m_wGUIWndActivityContainer = new GUIWndActivityContainer(wnd.monoActivityContainer);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SetActivityList();

            // Registered after the first fill, so later add or delete messages refresh the list;
            // one handler serves both message types.
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_ADD, OnUpdateActivity);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DEL, OnUpdateActivity);
        }

        protected override void _onHideWnd()
        {
            // Item windows are hidden one by one here, because hiding this window does not hide
            // them through the container.
            for (int i = 0; i < _m_wGUIWndActivityContainer.ItemWndList.Count; i++)
            {
                _m_wGUIWndActivityContainer.ItemWndList[i].hideWnd();
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_ADD, OnUpdateActivity);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DEL, OnUpdateActivity);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGUIWndActivityContainer)
            {
                _m_wGUIWndActivityContainer.discard();
            }
        }

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        void SetActivityList()
        {
            // The list is sorted in place before it goes to the container, so item windows appear
            // in SortActivity order.
            activityList = Singleton<ActivityMgr>.instance.activityList;
            activityList.Sort(ActivityMgr.SortActivity);

            if (_m_wGUIWndActivityContainer != null)
            {
                _m_wGUIWndActivityContainer.SetItemList(activityList);
            }
        }

        /// <summary>
        /// The payload is ignored; any add or delete re-reads and re-sorts the whole list.
        /// </summary>
        void OnUpdateActivity(object _obj)
        {
            SetActivityList();
        }
    }
}
