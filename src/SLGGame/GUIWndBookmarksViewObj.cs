using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A saved bookmark in the list: go to it or delete it.</summary>
    public class GUIWndBookmarksViewObj : _ATALBasicUISubWnd<GUIMonoBookmarksViewObj>
    {
        public WCGBookmarkSave.Bookmark Bookmark { get; private set; }
        public Action<GUIWndBookmarksViewObj> onGo;
        public Action<GUIWndBookmarksViewObj> onDelete;

        public GUIWndBookmarksViewObj(GUIMonoBookmarksViewObj _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnGo, _go => { if (null != onGo) onGo(this); });
            ALUGUICommon.combineBtnClick(wnd.btnDelete, _go => { if (null != onDelete) onDelete(this); });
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

        public void SetData(WCGBookmarkSave.Bookmark _bookmark)
        {
            Bookmark = _bookmark;
            ALUGUICommon.setLabelTxt(wnd.txtName, _bookmark.name);
            ALUGUICommon.setLabelTxt(wnd.txtPos, StringUtil.StringBuild("X:", _bookmark.x, " Y:", _bookmark.y));
        }
    }
}
