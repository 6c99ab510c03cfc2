/*
 * One task row. SetData stores the task and draws its description, clamped progress and state
 * buttons. The select button hands the row to clickSelectDelegate. The go button closes the task
 * list window and asks TaskNewMgr to jump to the task. The receive button sends a reward claim for
 * a reached task. Discard drops the delegate.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A task row: shows the task, selects it on click, goes to where it is done, claims its
    /// reward once reached.
    /// </summary>
    public class GUIWndTaskListNewItem : _ATALBasicUISubWnd<GUIMonoTaskListNewItem>
    {
        public Action<GUIWndTaskListNewItem> clickSelectDelegate;

        public Task TaskInfo { get; private set; }

        public GUIWndTaskListNewItem(GUIMonoTaskListNewItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelect);
            ALUGUICommon.combineBtnClick(wnd.btnGo, _onClickGo);
            ALUGUICommon.combineBtnClick(wnd.btnReceive, _onClickReceive);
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
            clickSelectDelegate = null;
        }

        public void SetData(Task _task)
        {
            TaskInfo = _task;
            // TaskInfo is stored even when null, so the go and receive handlers then do nothing
            // while the visuals keep their old content.
            if (null == _task || null == wnd)
            {
                return;
            }
            int max = _task.maxValue;
            // Unreached progress is capped at the maximum, and any other state shows full. For
            // example, 12 of 10 unreached shows 10/10, and a reached task at 7 of 10 also shows
            // 10/10.
            int cur = _task.state == TaskStatusType.UnReach ? Mathf.Min(_task.curValue, max) : max;
            ALUGUICommon.setLabelTxt(wnd.txtName, Singleton<TaskNewMgr>.instance.GetTaskDesc(_task));
            ALUGUICommon.setLabelTxt(wnd.txtProgress, StringUtil.StringBuild(cur, "/", max));
            // A maximum of 0 shows a full bar instead of dividing by zero; 3 of 4 gives 0.75.
            ALUGUICommon.setSliderScale(wnd.sldProgress, max > 0 ? (double)cur / max : 1d);
            ALUGUICommon.setGameObjEnable(wnd.btnGo, _task.state == TaskStatusType.UnReach);
            // The receive button and the red dot appear together, only in the Reach state.
            ALUGUICommon.setGameObjEnable(wnd.btnReceive, _task.state == TaskStatusType.Reach);
            ALUGUICommon.setGameObjEnable(wnd.goRed, _task.state == TaskStatusType.Reach);
            ALUGUICommon.setGameObjEnable(wnd.goFinish, _task.state == TaskStatusType.Recieved);
        }

        public void SetSelect(bool _select)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSelect, _select);
        }

        private void _onClickSelect(GameObject _go)
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }

        private void _onClickGo(GameObject _go)
        {
            if (null == TaskInfo)
            {
                return;
            }
            SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance.hideWnd();
            Singleton<TaskNewMgr>.instance.TaskJumpGo(TaskInfo);
        }

        private void _onClickReceive(GameObject _go)
        {
            // The state is checked again, so a click on a row whose task is not in Reach sends
            // nothing.
            if (null == TaskInfo || TaskInfo.state != TaskStatusType.Reach)
            {
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(TaskInfo.refId));
        }
    }
}
