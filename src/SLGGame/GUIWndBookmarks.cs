using GarvaFen;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>Names and saves a bookmark of a map tile (or renames one already saved).</summary>
    public class GUIWndBookmarks : SLGBasicUIWnd<GUIWndBookmarks, GUIMonoBookmarks>
    {
        private GC2GS_BookmarkInfo _m_info;
        private bool _m_bEdit;

        protected override string _monoAssetPath
        {
            get { return GUIMonoBookmarks.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBookmarks.objName; }
        }

        public GUIWndBookmarks() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnSave, _onClickSave);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
        }

        protected override void _onShowWnd()
        {
            if (null == _m_info)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.inputName, _m_info.getName());
            ALUGUICommon.setLabelTxt(wnd.txtPos, StringUtil.StringBuild("X:", _m_info.getPos().getX(), " Y:", _m_info.getPos().getY()));
        }

        /// <summary>Opens for a tile's bookmark; _isEdit renames a saved one at the same tile.</summary>
        public void OpenBookmarksWnd(GC2GS_BookmarkInfo _info, bool _isEdit)
        {
            _m_info = _info;
            _m_bEdit = _isEdit;
            OpenWnd();
        }

        private void _onClickSave(GameObject _go)
        {
            if (null == _m_info)
            {
                return;
            }
            string name = null == wnd.inputName ? _m_info.getName() : wnd.inputName.text;
            if (string.IsNullOrEmpty(name))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BookmarkNameEmpty"));
                return;
            }
            System.Collections.Generic.List<WCGBookmarkSave.Bookmark> list = WCGBookmarkSave.Load();
            int x = _m_info.getPos().getX();
            int y = _m_info.getPos().getY();
            WCGBookmarkSave.Bookmark old = list.Find(b => b.x == x && b.y == y);
            if (null != old)
            {
                old.name = name;
            }
            else
            {
                list.Add(new WCGBookmarkSave.Bookmark { name = name, x = x, y = y });
            }
            WCGBookmarkSave.Save(list);
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_bEdit ? "BookmarkRenamed" : "BookmarkSaved"));
            OnReturn();
        }

        private void _onClickClose(GameObject _go)
        {
            OnReturn();
        }
    }
}
