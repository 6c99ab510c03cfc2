/*
 * Shows the guild member list in a grid, with a toggle that switches the sort between rank and job
 * order. On show it subscribes to the manager's member-info callback, requests the member list,
 * and registers for member list and job change messages. Hide undoes the subscription and both
 * registrations. Both messages re-run the sort handler, which asks the manager to sort its
 * memberList by the toggle state, shows the matching sort marker and hands the list to the grid.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class GUIWndSubGuildMember : _ATALBasicUISubWnd<GUIMonoSubGuildMember>
    {
        public GUIWndSubGuildMember(GUIMonoSubGuildMember _wnd) : base(_wnd)
        {
        }

        private void _onUpdateListInfo(object _objs)
        {
            // Every list or job update re-applies the sort the user chose, so fresh data keeps
            // that ordering.
            this.OnClickTogSort(this.wnd.togSort.gameObject);
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            // Mirrors the += in _onShowWnd; without it, a hidden window keeps receiving member
            // data, and each later show adds another subscription.
            Singleton<GuildMgr>.instance.GetGuildMemberInfoCB -= new Action<Dictionary<long, GuildMemberInfo>>(this.SetItemList);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST, new MsgCallBack(this._onUpdateListInfo));
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE, new MsgCallBack(this._onUpdateListInfo));
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            if (this.wndMemberGrid != null)
            {
                this.wndMemberGrid.showWnd();
            }
            ALUGUICommon.combineBtnClick(this.wnd.togSort.gameObject, new Action<GameObject>(this.OnClickTogSort));
            // Each show starts in job order, with the toggle off and the job marker visible, which
            // matches the else branch of OnClickTogSort.
            ALUGUICommon.setGameObjEnable(this.wnd.goSortJob);
            this.wnd.togSort.isOn = false;
            // Subscribing before the request is sent lets the reply, delivered through
            // GetGuildMemberInfoCB, reach SetItemList.
            Singleton<GuildMgr>.instance.GetGuildMemberInfoCB += new Action<Dictionary<long, GuildMemberInfo>>(this.SetItemList);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_010_GuildMemberInfoList();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST, new MsgCallBack(this._onUpdateListInfo));
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE, new MsgCallBack(this._onUpdateListInfo));
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            if (null != this.wnd.monoMemberGrid)
            {
                this.wndMemberGrid = new GUIWndGuildInternalMemberGrid(this.wnd.monoMemberGrid);
            }
            // Both sort markers start hidden, and _onShowWnd then enables the job marker.
            ALUGUICommon.setGameObjDisable(this.wnd.goSortRank);
            ALUGUICommon.setGameObjDisable(this.wnd.goSortJob);
        }

        private void OnClickTogSort(GameObject _go)
        {
            // The toggle state is read after the click, so on means rank order and off means job
            // order, and the two markers below are set to match.
            if (this.wnd.togSort.isOn)
            {
                Singleton<GuildMgr>.instance.DictionaryRankSort(Singleton<GuildMgr>.instance.memberList);
            }
            else
            {
                Singleton<GuildMgr>.instance.DictionaryJobSort(Singleton<GuildMgr>.instance.memberList);
            }
            ALUGUICommon.setGameObjEnable(this.wnd.goSortRank, this.wnd.togSort.isOn);
            ALUGUICommon.setGameObjEnable(this.wnd.goSortJob, !this.wnd.togSort.isOn);
            this.SetItemList(Singleton<GuildMgr>.instance.memberList);
        }

        /// <summary>
        /// Also serves as the manager's member-info callback. If the grid was never built, the call
        /// does nothing.
        /// </summary>
        public void SetItemList(Dictionary<long, GuildMemberInfo> _itemInfoList)
        {
            if (this.wndMemberGrid != null)
            {
                this.wndMemberGrid.SetItemList(_itemInfoList);
            }
        }
    }
}
