using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// An item and how many of it: a bag entry, a reward or a cost.
    /// </summary>
    public class ItemInfo
    {
        public Item itemRef;
        public int count;

        public ItemInfo()
        {
        }

        public ItemInfo(int _itemId)
            : this(ItemTable.ItemsByKey(_itemId), 0)
        {
        }

        public ItemInfo(int _itemId, int _count)
            : this(ItemTable.ItemsByKey(_itemId), _count)
        {
        }

        public ItemInfo(Item _itemRef, int _count)
        {
            itemRef = _itemRef;
            count = _count;
        }
    }
}
