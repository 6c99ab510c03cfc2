/*
 * Fills the main window's fixed chat lines with the newest messages, the oldest of them at the
 * top, and opens the chat window when tapped.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The chat strip of the main window: the latest messages, one a line; a tap opens the chat.
    /// </summary>
    public class GUIWndMainChat : _ATALBasicUISubWnd<GUIMonoMainChat>
    {
        public GUIWndMainChat(GUIMonoMainChat _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnChat, OnClickChat);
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
        }

        /// <summary>Shows the newest messages; lines beyond the list stay empty.</summary>
        public void RefreshInfo(List<ChatInfo> _chatList)
        {
            // A null list counts as empty, so every index below is negative and no element is
            // read.
            int count = null == _chatList ? 0 : _chatList.Count;
            for (int i = 0; i < wnd.txtChatList.Count; i++)
            {
                // Lines up the end of the list with the last line: 3 lines and 5 messages use
                // messages 2, 3 and 4; with 2 messages the lines get -1, 0 and 1, leaving the top
                // line empty.
                int index = count - wnd.txtChatList.Count + i;
                if (index < 0)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtChatList[i], string.Empty);
                    continue;
                }
                ChatInfo info = _chatList[index];
                // Language messages are text keys filled in with their args; system messages show
                // without the sender prefix.
                string content = info.isLanguage ? SLGLanguageSqlite.instance.getLanguage(info.content, info.args.ToArray()) : info.content;
                ALUGUICommon.setLabelTxt(wnd.txtChatList[i], info.isSystem ? content : StringUtil.StringBuild(info.senderName, ": ", content));
            }
        }

        private void OnClickChat(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance.showWnd(null);
        }
    }
}
