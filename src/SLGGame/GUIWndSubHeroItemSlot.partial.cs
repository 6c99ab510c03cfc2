/*
 * State of a hero item slot: public callbacks for clicks on the item and on its sign, the item
 * window, the slot index and the hero ID.
 */
using System;

namespace SLGGame
{
    public partial class GUIWndSubHeroItemSlot
    {
        public Action<int> _m_dClickItemDelegate;
        public Action<int> _m_dClickItemSignDelegate;
        private GUIWndHeroSelectNewItem item;
        private int slotIndex;
        private int heroId;
    }
}
