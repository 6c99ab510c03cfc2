/*
 * Renders one chat message bubble. RefreshInfo binds a ChatInfo and fills in the name, VIP text,
 * time, avatar and avatar frame, plus either an emoji sprite or the message text. The translate
 * button switches between the original text, a translation cached on the ChatInfo, and a fresh
 * request to an online translation service whose reply is parsed and cached. Tapping the avatar
 * opens the sender's profile, and tapping the message jumps to its map coordinate. GetPerredHeight
 * and GetTranslateHeight expose the sizes that GUIWndChatItem caches.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    // NUIWnd Gen
    public partial class GUIWndChatInfoItem : GarvaFen._ATALBasicUISubWnd<GUIMonoChatInfoItem>
    {
        public GUIWndChatInfoItem(GUIMonoChatInfoItem _wnd) : base(_wnd) { }

        // FUNCTIONS
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            // Each sprite wrapper is created only when its image exists, so later code checks them
            // for null.
            if (null != wnd.imgIcon)
            {
                _m_vSprite = new WCGGuiWndSprite(wnd.imgIcon);
            }

            if (null != wnd.imgBoard)
            {
                _m_vBoard = new WCGGuiWndSprite(wnd.imgBoard);
            }

            if (null != wnd.imgPlayer)
            {
                _m_vPlayer = new WCGGuiWndSprite(wnd.imgPlayer);
            }
            // Button handlers are bound once here; each reads _m_vChatInfo at click time, so they
            // act on whichever message RefreshInfo last bound.
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnTranslate, OnClickTranslate);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnIconClick, OnClickIconClick);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnMsgClick, OnClickMsgClick);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
            
        }

        protected override void _onReset()
        {
            // Reset frees loaded textures but keeps the wrappers for the next message; _onDiscard
            // destroys and nulls them.
            if(null != _m_vSprite)
            {
                _m_vSprite.discardTexture();
            }

            if (null != _m_vBoard)
            {
                _m_vBoard.discardTexture();
            }

            if (null != _m_vPlayer)
            {
                _m_vPlayer.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if(null != _m_vSprite)
            {
                _m_vSprite.discard();
                _m_vSprite = null;
            }

            if(null != _m_vBoard)
            {
                _m_vBoard.discard();
                _m_vBoard = null;
            }

            if (null != _m_vPlayer)
            {
                _m_vPlayer.discard();
                _m_vPlayer = null; 
            }
        }

        private void OnClickTranslate(GameObject _go)
        {
            if(null == _m_vChatInfo)
            {
                return;
            }

            // There are three cases. A translated message goes back to its original text. A
            // message with a cached translation shows it without a request. Otherwise a request is
            // sent.
            if (_m_vChatInfo.hasTranslated)
            {
                _m_vChatInfo.hasTranslated = false;
                // For localized messages, content is a language key filled with args; other
                // messages show content as typed.
                ALUGUICommon.setLabelTxt(wnd.txtContent, _m_vChatInfo.isLanguage ? SLGLanguageSqlite.instance.getLanguage(_m_vChatInfo.content, _m_vChatInfo.args.ToArray()) : _m_vChatInfo.content);
                ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_original"));
                
            }
            
            else if (!string.IsNullOrEmpty(_m_vChatInfo.translateContent))
            {
                ALUGUICommon.setLabelTxt(wnd.txtContent, _m_vChatInfo.translateContent);
                ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                _m_vChatInfo.hasTranslated = true;
            }
            else
            {
                TranslateText();
            }
        }

        private void OnClickIconClick(GameObject _go)
        {
			// The profile view opens only for messages that carry player data, come from someone
			// other than the local player, and are not system messages.
			if(null != _m_vChatInfo && null != _m_vChatInfo.playerInfo)
            {
                if(_m_vChatInfo.senderId != CharacterMgr.instance.PlayerId && !_m_vChatInfo.isSystem)
                {
                    GUIWndPlayerInfoView.instance.showWnd();
                    GUIWndPlayerInfoView.instance.InitInfo(_m_vChatInfo.playerInfo);
                }
            }
        }

        private void OnClickMsgClick(GameObject _go)
        {
            if(null != _m_vChatInfo && _m_vChatInfo.hasCoordinate)
            {
                // After the world map moves to the message's coordinate, the chat window is
                // closed.
                WorldMapMgr.instance.GoToCoordinate(_m_vChatInfo.targetCoordinate, true, false, true, 1);
                GUIWndChat.instance.hideWnd();
            }
        }

        private void TranslateText()
        {
            // The text sent is whatever the label currently shows; an empty label sends no
            // request.
            string content = wnd.txtContent.text;
            if (!string.IsNullOrEmpty(content))
            {
                // The query text is URL-escaped, and the target language comes from the player's
                // settings.
                string url = string.Format("https://translation.googleapis.com/language/translate/v2?key={0}&q={1}&target={2}",
                            GeneralTable.Instance.GoogleTranslateKey,
                            WWW.EscapeURL(content),
                            SettingMgr.instance.GetTranslateTarget());

                // The row can be rebound to another message before the download finishes.
                // Comparing the captured ChatInfo with the current one drops a reply meant for a
                // message this view no longer shows.
                var requestInfo = _m_vChatInfo;
                GarvaFen.ChatTranslateDownloadDealer.InitDownload((resultText) => { if (requestInfo == _m_vChatInfo) { RefreshTranslateText(resultText); } }, url);
            }
        }

        private void RefreshTranslateText(string _text)
        {
            if (!string.IsNullOrEmpty(_text))
            {
                // If the reply cannot be parsed into text, the current label text is cached as the
                // translation. The message is still marked translated, so later taps toggle
                // without a new request. An empty reply changes nothing.
                string translatedText = Translation.instance.GetTranslatedTextByLitJson(_text);
                if (string.IsNullOrEmpty(translatedText))
                {
                    translatedText = wnd.txtContent.text;
                }
                _m_vChatInfo.translateContent = translatedText;
                ALUGUICommon.setLabelTxt(wnd.txtContent, translatedText);
                ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                _m_vChatInfo.hasTranslated = true;
            }
        }

        
        public void RefreshInfo(ChatInfo _info, bool _init = false)
        {
            if(null == _info)
            {
                return;
            }

            _m_vChatInfo = _info;
            // Emoji messages and the player's own messages get no translate button, and
            // GetTranslateHeight then reports 0.
            _m_vCanTranslate = !_info.isEmoji && !_info.isSelf();
            if (_init)
            {
                // With _init the translated flag is cleared so the message starts in its original
                // form; any cached translateContent is kept for the next tap.
                _m_vChatInfo.hasTranslated = false;
            }

            ALUGUICommon.setLabelTxt(wnd.txtName, !_info.isSystem ? _info.GetName():  SLGLanguageSqlite.instance.getLanguage("$SystemShopSpace"));
            // For a sender at VIP level 3 this shows "Vip 3"; system messages show no VIP text.
            ALUGUICommon.setLabelTxt(wnd.txtVipLevel, !_info.isSystem ? "Vip " + _info.senderVipLevel:string.Empty);
            ALUGUICommon.setLabelTxt(wnd.txtSendTime, _info.sendTime.ToString("yyyy/MM/dd HH:mm:ss"));

            ALUGUICommon.setGameObjEnable(wnd.goEmoji, _info.isEmoji);
            ALUGUICommon.setGameObjEnable(wnd.txtContent, !_info.isEmoji);
            ALUGUICommon.setGameObjEnable(wnd.goTranslate, _m_vCanTranslate);
             
            ALUGUICommon.setGameObjEnable(wnd.goIcon, !_info.isSystem);
            ALUGUICommon.setGameObjEnable(wnd.goSystem, _info.isSystem);

            // System messages skip the avatar. Otherwise the frame texture is chosen by the
            // quality of the item looked up from the icon entry's HeroId.
            if (null != _m_vPlayer && !_info.isSystem)
            {
                _m_vPlayer.setTexture(_info.playerInfo.icon);
                if (null != _m_vBoard)
                {
                    var emoji = MasterIconDocTable.MasterIconDocsByKey(_info.playerInfo.icon);
                    var itemInfo = ItemTable.ItemsByKey(emoji.HeroId);

                    _m_vBoard.setTexture(ItemMgr.instance.GetItemFrameTexture(itemInfo.Quality).MainId, ItemMgr.instance.GetItemFrameTexture(itemInfo.Quality).SubId);
                }
            }
            if (_info.isEmoji)
            {
                if(null != _m_vSprite)
                {
                    _m_vSprite.setTexture(_info.emojiMainId, _info.emojiSubId);
                }
            }
            else
            {

                ALUGUICommon.setLabelTxt(wnd.txtContent, _info.isLanguage ? SLGLanguageSqlite.instance.getLanguage(_info.content, _info.args.ToArray()) : _info.content);
                ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_original"));
            }
            // translate
            if(_m_vChatInfo.hasTranslated) 
            {
                if (!string.IsNullOrEmpty(_m_vChatInfo.translateContent))
                {
                    ALUGUICommon.setLabelTxt(wnd.txtContent, _m_vChatInfo.translateContent);
                    ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                    _m_vChatInfo.hasTranslated = true;
                }
                else
                {
                    TranslateText();
                }
            }
        }

        public float GetPerredHeight()
        {
            // Returns 0 without a view or text label; GUIWndChatItem treats a 0 result as a cue to
            // read the left panel's label instead.
            if(null == wnd || null == wnd.txtContent)
            {
                return 0;
            }
            return wnd.txtContent.preferredHeight;
        }

        public float GetTranslateHeight()
        {
            // Returns 0 when the translate area is absent or not allowed for this message, so a
            // row without the button reports no translate height.
            if (null == wnd || null == wnd.goTranslate || !_m_vCanTranslate)
            {
                return 0;
            }
            // The height is the RectTransform's current rect height, not a preferred size.
            Rect rt = wnd.goTranslate.GetComponent<RectTransform>().rect;
            return rt.height; 
        }

    }

}
