using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>The saved bookmarks: a tap on one flies the map to it.</summary>
    public class GUIWndBookmarksView : SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>
    {
        private List<GUIWndBookmarksViewObj> _m_lItems = new List<GUIWndBookmarksViewObj>();

        protected override string _monoAssetPath
        {
            get { return GUIMonoBookmarksView.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBookmarksView.objName; }
        }

        public GUIWndBookmarksView() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _go => OnReturn());
        }

        protected override void _onShowWnd()
        {
            _refresh();
        }

        protected override void _onDiscard()
        {
            _m_lItems.Clear();
        }

        public void OpenBookmarksViewWnd()
        {
            OpenWnd();
        }

        private void _refresh()
        {
            List<WCGBookmarkSave.Bookmark> list = WCGBookmarkSave.Load();
            ALUGUICommon.setGameObjEnable(wnd.goEmpty, list.Count == 0);
            for (int i = 0; i < list.Count; i++)
            {
                if (i >= _m_lItems.Count)
                {
                    if (null == wnd.bookmarksGrid || null == wnd.bookmarksGrid.itemTemplate)
                    {
                        break;
                    }
                    GUIMonoBookmarksViewObj mono = Object.Instantiate(wnd.bookmarksGrid.itemTemplate);
                    mono.transform.SetParent(wnd.bookmarksGrid.transform, false);
                    GUIWndBookmarksViewObj item = new GUIWndBookmarksViewObj(mono);
                    item.onGo = _onGo;
                    item.onDelete = _onDelete;
                    _m_lItems.Add(item);
                }
                _m_lItems[i].SetData(list[i]);
                _m_lItems[i].showWnd();
            }
            for (int i = list.Count; i < _m_lItems.Count; i++)
            {
                _m_lItems[i].hideWnd();
            }
        }

        private void _onGo(GUIWndBookmarksViewObj _item)
        {
            hideWnd();
            Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_item.Bookmark.x, _item.Bookmark.y), true);
        }

        private void _onDelete(GUIWndBookmarksViewObj _item)
        {
            List<WCGBookmarkSave.Bookmark> list = WCGBookmarkSave.Load();
            list.RemoveAll(b => b.x == _item.Bookmark.x && b.y == _item.Bookmark.y);
            WCGBookmarkSave.Save(list);
            _refresh();
        }
    }
}
