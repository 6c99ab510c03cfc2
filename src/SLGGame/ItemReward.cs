using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// An item given as a reward: the item, how many, and for equipment its level and quality.
	/// </summary>
	public class ItemReward
	{
		public Item itemRef;
		public int count;
		public int level;
		public EnumItemType itemType;
		public EnumQuality itemQuality;

		public ItemReward(int _itemId, int _count) : this(ItemTable.ItemsByKey(_itemId), _count)
		{
		}

		public ItemReward(ItemInfo _info) : this(_info.itemRef, _info.count)
		{
		}

		/// <summary>A stack of items given as a reward (what a reward cell shows of a held stack).</summary>
		public static implicit operator ItemReward(ItemInfo _info)
		{
			return null == _info ? null : new ItemReward(_info);
		}

		public ItemReward(Item _itemRef, int _count)
		{
			itemRef = _itemRef;
			count = _count;
			itemType = _itemRef.ItemType;
			itemQuality = _itemRef.Quality;
		}
	}
}
