using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// A stack of one item: its table row and how many.
	/// </summary>
	public class ItemInfo
	{
		public Item itemRef;
		public int count;

		public ItemInfo()
		{
		}

		/// <summary>The player's stack of an item: as many as the player holds.</summary>
		public ItemInfo(int _itemId) : this(_itemId, Singleton<ItemMgr>.instance.GetItemCount(_itemId))
		{
		}

		public ItemInfo(int _itemId, int _count) : this(ItemTable.ItemsByKey(_itemId), _count)
		{
		}

		/// <summary>A count from the goods config, which counts in longs.</summary>
		public ItemInfo(int _itemId, long _count) : this(_itemId, (int)_count)
		{
		}

		public ItemInfo(Item _itemRef, int _count)
		{
			itemRef = _itemRef;
			count = _count;
		}

		/// <summary>The item's name and the count, as a list line shows them.</summary>
		public override string ToString()
		{
			return SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey) + " x" + count;
		}

		/// <summary>Points the stack at an item of the table by its id.</summary>
		public void SetData(int _itemId)
		{
			itemRef = ItemTable.ItemsByKey(_itemId);
		}
	}
}
