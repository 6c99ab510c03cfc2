/*
 * Shows the pre-login notice on the NOTICE layer, loading its prefab through the platform resource
 * core. showNotice keeps the close delegate and fills the labels in the show callback. The close
 * button hides the window and then hands control back through that delegate.
 */
using System;
using System.Text;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The pre-login notice: title, subject and the notice's text parts; its button closes it.
    /// </summary>
    public class WCGGGUIWndBefroeNotice : SLGBasicUIWnd<WCGGGUIWndBefroeNotice, WCGGGUIMonoBefroeNotice>
    {
        /// <summary>
        /// Each showNotice replaces this delegate, and a close clears it.
        /// </summary>
        private Action _m_dCloseDelegate;

        public WCGGGUIWndBefroeNotice()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath { get { return WCGGGUIMonoBefroeNotice.assetPath; } }
        protected override string _monoObjName { get { return WCGGGUIMonoBefroeNotice.objName; } }
        protected override ALResourceCore _resourceCore { get { return LANRARIAPlatResCore.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
        }

        public void showNotice(NoticeInfo _notice, Action _closeDelegate)
        {
            _m_dCloseDelegate = _closeDelegate;
            showWnd(() =>
            {
                StringBuilder content = new StringBuilder();
                if (null != _notice.content)
                {
                    // Only TEXT parts with some text are kept, joined by newlines. For example,
                    // the parts "A", an image, "" and "B" give "A\nB".
                    for (int i = 0; i < _notice.content.subContentList.Count; i++)
                    {
                        NoticeSubContent sub = _notice.content.subContentList[i];
                        if (sub.contentType != EWCGNoticeContentType.TEXT || string.IsNullOrEmpty(sub.content))
                        {
                            continue;
                        }
                        if (content.Length > 0)
                        {
                            content.Append('\n');
                        }
                        content.Append(sub.content);
                    }
                }
                ALUGUICommon.setLabelTxt(wnd.txtTitle, _notice.title);
                // A notice with no content gets an empty subject and empty text.
                ALUGUICommon.setLabelTxt(wnd.txtSubject, null == _notice.content ? string.Empty : _notice.content.subject);
                ALUGUICommon.setLabelTxt(wnd.txtContent, content.ToString());
            });
        }

        private void _onClickClose(GameObject _go)
        {
            // The delegate is taken and cleared before hiding, so it runs at most once for each
            // showNotice.
            Action close = _m_dCloseDelegate;
            _m_dCloseDelegate = null;
            hideWnd();
            if (null != close)
            {
                close();
            }
        }
    }
}
