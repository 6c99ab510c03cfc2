/*
 * Runs a guild search panel that sends a guild list request built from the typed name and a
 * language key, and fills a join grid from the manager's join list when replies arrive as
 * messages. While the panel is shown it listens for two messages. GUILD_UPDATE_JOIN appends to or
 * replaces the grid's items, depending on the message's boolean. UPDATE_CREATE_GUILD_LANG stores
 * the picked language key and shows its localized text. Hiding removes both listeners, so these
 * callbacks run only between showWnd and hideWnd. The grid is built once at init, only when its
 * mono exists, and each later use checks it for null.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class GUIWndSubGuildJoin : _ATALBasicUISubWnd<GUIMonoSubGuildJoin>
    {
        public GUIWndSubGuildJoin(GUIMonoSubGuildJoin _wnd) : base(_wnd)
        {
            // An empty key means no language has been picked yet, and InputSearchLang turns that
            // into the default key.
            this.guildLangKey = string.Empty;
        }

        public string InputSearchName
        {
            get
            {
                return this.wnd.inputName.text;
            }
        }

        public string InputSearchLang
        {
            get
            {
                // Until a language selection arrives, searches send this fixed default key instead
                // of an empty string.
                if (this.guildLangKey == string.Empty)
                {
                    return "GuildLanguage_0";
                }
                return this.guildLangKey;
            }
        }

        private void _onUpdateGuildLang(object _objs)
        {
            // The payload must be a string, or this cast throws.
            this.guildLangKey = (string) _objs;
            ALUGUICommon.setLabelTxt(this.wnd.inputLang, SLGLanguageSqlite.instance.GetLanguage(this.guildLangKey));
        }

        private void _onUpdateJoin(object _objs)
        {
            // True appends the manager's join list to the grid's existing items, and false
            // replaces the grid's items with that list.
            if (((SlgMsgBool) _objs).value)
            {
                this.UpdateItemList(Singleton<GuildMgr>.instance.guildJoinList);
            }
            else
            {
                this.RereshItemList(Singleton<GuildMgr>.instance.guildJoinList);
            }
        }

        protected override void _onDiscard()
        {
            if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.discard();
            }
        }

        protected override void _onHideWnd()
        {
            // These unregistrations pair with the registrations in _onShowWnd and use the same
            // message types and handler methods.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_JOIN, new MsgCallBack(this._onUpdateJoin));
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, new MsgCallBack(this._onUpdateGuildLang));
        }

        protected override void _onReset()
        {
            if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.showWnd();
            }
            // Listeners are added on each show and removed on each hide, so the panel ignores
            // these messages while hidden.
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_JOIN, new MsgCallBack(this._onUpdateJoin));
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, new MsgCallBack(this._onUpdateGuildLang));
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            if (null != this.wnd.monoJoinGrid)
            {
                // Without a grid mono, wndJoinGrid stays null, and every grid call in this class
                // is skipped.
                this.wndJoinGrid = new GUIWndGuildJoinGrid(this.wnd.monoJoinGrid);
            }
            ALUGUICommon.combineBtnClick(this.wnd.btnSearch, new Action<GameObject>(this.OnClickSearch));
            ALUGUICommon.combineBtnClick(this.wnd.btnInputLang, new Action<GameObject>(this.OnClickLang));
        }

        public void OpenWnd()
        {
            // Sends the search with the current name and language, then shows the panel, whose
            // show step registers the listener that handles list updates.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(0, this.InputSearchName, this.InputSearchLang, false);
            this.showWnd();
        }

        private void OnClickLang(GameObject _go)
        {
            // Opens the language selection window, whose result this panel reads only through the
            // UPDATE_CREATE_GUILD_LANG message while it is shown.
            SLGBasicUIWnd<GUIWndGuildLanguageSelection, GUIMonoGuildLanguageSelection>.instance.showWnd(null);
        }

        private void OnClickSearch(GameObject _go)
        {
            // Sends the same request as OpenWnd but keeps the window as it is, re-reading the
            // input field and the current language key on each click.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(0, this.InputSearchName, this.InputSearchLang, false);
        }

        private void RereshItemList(List<GuildApplyInfo> _list)
        {
            if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.setItemsList(_list);
            }
        }

        private void UpdateItemList(List<GuildApplyInfo> _list)
        {
            if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.setAppendItemList(_list);
            }
        }
    }
}
