/*
 * Shows the emoji picker grid. Each cell gets its icon ids from GeneralTable by index. The grid
 * remembers the selected index and that emoji's main and sub ids in selectEmoji, emojiMainId and
 * emojiSubId. Cells report a selection through a delegate set in _createItemWnd, and RefreshGrid
 * resets the choice so the first emoji is highlighted again.
 */
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    // NUIWnd Gen
    public partial class GUIWndChatEmojiGrid : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoChatEmojiItem, GUIMonoChatEmojiGrid, GUIWndChatEmojiItem>
    {
        public GUIWndChatEmojiGrid(GUIMonoChatEmojiGrid _gridMono) : base(_gridMono) { }
        

        // FUNCTIONS
        protected override GUIWndChatEmojiItem _createItemWnd(GUIMonoChatEmojiItem _itemMono)
        {
            GUIWndChatEmojiItem item = new GUIWndChatEmojiItem(_itemMono);
            item.showWnd();
            // Clicking a cell, or selecting it in code through RefreshSelect(true), writes the
            // cell's index and ids back into the grid's fields.
            item._m_dClickItemDelegate = (selectItem, mainID, subID) => {
                selectEmoji = selectItem;
                emojiMainId = mainID;
                emojiSubId = subID;
            };

            return item;
        }

        protected override void _refreshItemwnd(GUIWndChatEmojiItem _itemWnd, int _itemIdx)
        {
            if (_itemIdx >= GeneralTable.Instance.EmojiIconLength)
            {
                return;
            }

            int mainID = GeneralTable.Instance.EmojiIcon(_itemIdx).Value.MainId;
            int subID = GeneralTable.Instance.EmojiIcon(_itemIdx).Value.SubId;
            // SetIcon runs before RefreshSelect so that the delegate fired by RefreshSelect(true)
            // reports this cell's new ids, not the ids it held before the cell was reused.
            _itemWnd.SetIcon(mainID, subID);

            // A value of -1 means nothing is chosen yet, so index 0 takes the selection; after
            // that only the remembered index is highlighted.
            if ((selectEmoji == -1 && _itemIdx == 0) || (_itemIdx == selectEmoji))
            {
                selectEmoji = _itemIdx;
                _itemWnd.RefreshSelect(true);
            }
            else
            {
                _itemWnd.RefreshSelect(false);
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            selectEmoji = -1;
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

        public void RefreshGrid()
        {
            // Clearing the choice before the full refresh makes index 0 selected again, and the
            // view scrolls back to it.
            selectEmoji = -1;
            forceRefreshAllItem();
            moveToRealTop();
        }

    }

}
