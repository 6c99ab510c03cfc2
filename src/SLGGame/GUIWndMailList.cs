/*
 * Lists the mails MailMgr holds, newest first, one line each with an unread mark, and opens a
 * line's report in the battle record window. Each refresh rebuilds the sorted list from MailMgr
 * and then fills line objects cloned from a hidden template; it makes new lines only when the list
 * grows and hides the rest. The window listens for unread-count updates only while it is shown.
 * The index methods re-sort before answering, so the battle record window can step through mails
 * in the same order the list shows.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The mail list: the mails the client holds, newest first, with an unread mark; a line opens
    /// its report, and a report can step to the mail before or after it.
    /// </summary>
    public class GUIWndMailList : SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>
    {
        /// <summary>
        /// The mails in shown order, rebuilt from MailMgr by _sortMails.
        /// </summary>
        private List<MailInfo> _m_lMails = new List<MailInfo>();
        /// <summary>
        /// Line objects reused across refreshes; line i shows _m_lMails[i].
        /// </summary>
        private List<GUIMonoMailListItem> _m_lItems = new List<GUIMonoMailListItem>();

        public GUIWndMailList()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoMailList.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMailList.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.setGameObjEnable(wnd.itemTemplate, false);
            // A new copy of the window (after a stage let the old one go) makes its own lines.
            _m_lItems.Clear();
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, Refresh);
            Refresh(null);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, Refresh);
        }

        /// <summary>Opens on the page the main window's mail button leads to.</summary>
        public void OpenWindow(bool _refresh)
        {
            showWnd(null);
            if (_refresh && isShow && null != wnd)
            {
                Refresh(null);
            }
        }

        public void OpenWindow(MailMainType _mainType)
        {
            showWnd(null);
        }

        private void _sortMails()
        {
            _m_lMails.Clear();
            _m_lMails.AddRange(Singleton<MailMgr>.instance.mailInfoDic.Values);
            // Compares b to a, so the latest sTime comes first.
            _m_lMails.Sort((MailInfo _a, MailInfo _b) => _b.sTime.CompareTo(_a.sTime));
        }

        private void Refresh(object _obj)
        {
            _sortMails();
            // The label is unread over total: 3 unread out of 10 mails gives "3/10".
            ALUGUICommon.setLabelTxt(wnd.txtCount, StringUtil.StringBuild(Singleton<MailMgr>.instance.unReadNum, "/", _m_lMails.Count));
            for (int i = 0; i < _m_lMails.Count; i++)
            {
                if (i >= _m_lItems.Count)
                {
                    GUIMonoMailListItem item = Object.Instantiate(wnd.itemTemplate, wnd.itemTemplate.transform.parent);
                    item.name = wnd.itemTemplate.name + i;
                    // Each line gets its own copy of the index, because a lambda that captured the
                    // for variable i would see its final value.
                    int index = i;
                    ALUGUICommon.combineBtnClick(item.btnOpen, (GameObject _go) => OnClickMail(index));
                    _m_lItems.Add(item);
                }
                ALUGUICommon.setGameObjEnable(_m_lItems[i], true);
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtTitle, _m_lMails[i].subTitle);
                ALUGUICommon.setLabelTxt(_m_lItems[i].txtTime, _m_lMails[i].sTime.ToString("yyyy/MM/dd HH:mm"));
                ALUGUICommon.setGameObjEnable(_m_lItems[i].goUnread, !_m_lMails[i].isRead);
            }
            for (int i = _m_lMails.Count; i < _m_lItems.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(_m_lItems[i], false);
            }
        }

        private void OnClickMail(int _index)
        {
            // A line stands for an index, not a mail, so it opens whatever mail sits at that index
            // in the last sorted list.
            if (_index < _m_lMails.Count)
            {
                SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.GetRecordInfoOpenWnd(_m_lMails[_index]);
            }
        }

        public int GetMailCount()
        {
            _sortMails();
            return _m_lMails.Count;
        }

        public int GetMailIndex(MailInfo _info)
        {
            _sortMails();
            // Matches by sId, not by reference; the result is -1 when no mail has that id.
            return _m_lMails.FindIndex((MailInfo _m) => _m.sId == _info.sId);
        }

        /// <summary>Whether a mail comes after (_next) or before this one.</summary>
        public bool GetMailIndexExist(bool _next, MailInfo _info)
        {
            // Example: with 5 mails and the given one at index 4, next gives 5, which is out of
            // range, so the result is false.
            int index = GetMailIndex(_info) + (_next ? 1 : -1);
            return index >= 0 && index < _m_lMails.Count;
        }

        /// <summary>Opens the report of the mail after (_next) or before this one.</summary>
        public void ReadMail(bool _next, MailInfo _info)
        {
            if (!GetMailIndexExist(_next, _info))
            {
                return;
            }
            SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.GetRecordInfoOpenWnd(_m_lMails[GetMailIndex(_info) + (_next ? 1 : -1)]);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
