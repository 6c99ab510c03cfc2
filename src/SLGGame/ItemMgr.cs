using System.Collections.Generic;
using FlatBuffers;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// The backpack: how many of each item the player holds. Currencies (diamond, gold, resources, energy,
	/// tokens) are items too and are held by CurrencyMgr, so a count of a currency item comes from there.
	/// </summary>
	public class ItemMgr : Singleton<ItemMgr>
	{
		private Dictionary<int, ItemInfo> _m_dItems = new Dictionary<int, ItemInfo>();
		private List<Item> _m_lItemRefs;

		/// <summary>Every row of the item table, in table order.</summary>
		private List<Item> _itemRefs
		{
			get
			{
				if (null == _m_lItemRefs)
				{
					_m_lItemRefs = new List<Item>();
					byte[] data = CLRefDataModule.GetFlatBuffersData("Item.bytes");
					if (null != data)
					{
						ItemTableData table = ItemTableData.GetRootAsItemTableData(new ByteBuffer(data));
						for (int i = 0; i < table.ItemsLength; i++)
						{
							_m_lItemRefs.Add(table.Items(i).Value);
						}
					}
				}
				return _m_lItemRefs;
			}
		}

		/// <summary>Sets how many of an item the player holds; 0 takes it out of the backpack.</summary>
		public void SetItemCount(int _itemId, int _count)
		{
			Item itemRef = ItemTable.ItemsByKey(_itemId);
			if (null == itemRef.ByteBuffer)
			{
				return;
			}
			if (CurrencyMgr.IsCurrency(itemRef.ItemType))
			{
				Singleton<CurrencyMgr>.instance.SetItemValue(itemRef.ItemType, _count);
				return;
			}
			if (_count <= 0)
			{
				_m_dItems.Remove(_itemId);
				return;
			}
			ItemInfo info;
			if (!_m_dItems.TryGetValue(_itemId, out info))
			{
				info = new ItemInfo(itemRef, 0);
				_m_dItems.Add(_itemId, info);
			}
			info.count = _count;
		}

		public void AddItem(int _itemId, int _num)
		{
			SetItemCount(_itemId, GetItemCount(_itemId) + _num);
		}

		public int GetItemCount(int _itemId)
		{
			Item itemRef = ItemTable.ItemsByKey(_itemId);
			if (null != itemRef.ByteBuffer && CurrencyMgr.IsCurrency(itemRef.ItemType))
			{
				return (int)Singleton<CurrencyMgr>.instance.GetItemAllValue(itemRef.ItemType);
			}
			ItemInfo info;
			return _m_dItems.TryGetValue(_itemId, out info) ? info.count : 0;
		}

		public bool IsEnough(int _itemId, int _num)
		{
			return GetItemCount(_itemId) >= _num;
		}

		/// <summary>The first item of the table with this type (the item a currency is counted in).</summary>
		public int GetItemID(EnumItemType _type)
		{
			List<Item> refs = _itemRefs;
			for (int i = 0; i < refs.Count; i++)
			{
				if (refs[i].ItemType == _type)
				{
					return refs[i].Id;
				}
			}
			return 0;
		}

		/// <summary>The held items of one type, by item id.</summary>
		public List<ItemInfo> GetBackpackItemList(EnumItemType _type)
		{
			List<ItemInfo> list = new List<ItemInfo>();
			foreach (ItemInfo info in _m_dItems.Values)
			{
				if (info.itemRef.ItemType == _type)
				{
					list.Add(info);
				}
			}
			list.Sort((a, b) => a.itemRef.Id.CompareTo(b.itemRef.Id));
			return list;
		}

		/// <summary>
		/// The smallest held resource bundle that gives _type (0 when none); with _openUseWnd the bundle window for
		/// the resource opens so the player can use one.
		/// </summary>
		public int GetMinResBundleId(EnumItemType _type, bool _openUseWnd)
		{
			int minId = 0;
			int minQuantity = int.MaxValue;
			foreach (ItemInfo info in GetBackpackItemList(EnumItemType.ResBundle))
			{
				ResBundle rb = ResBundleTable.ResBundlesByKey(info.itemRef.Id);
				if (rb.ItemType == _type && rb.Quantity < minQuantity)
				{
					minQuantity = rb.Quantity;
					minId = info.itemRef.Id;
				}
			}
			if (_openUseWnd)
			{
				SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_type, 0);
			}
			return minId;
		}

		/// <summary>A shard stack holds the count its item row takes to merge.</summary>
		public bool GetCanMerge(ItemReward _data)
		{
			return _data.itemRef.MergeNum > 0 && _data.count >= _data.itemRef.MergeNum;
		}

		/// <summary>"have/need", red when the player holds less than needed.</summary>
		public string GetStringNeedItemCount(int _itemId, int _need)
		{
			return GetBasicHaveCount(GetItemCount(_itemId), _need);
		}

		public string GetBasicHaveCount(long _have, long _need)
		{
			string have = _have >= _need ? StringUtil.UintConversionReal(_have) : StringUtil.StringBuild(DmConstant.DmColorStringRed, StringUtil.UintConversionReal(_have), DmConstant.DmColorEnd);
			return StringUtil.StringBuild(have, "/", StringUtil.UintConversionReal(_need));
		}

		/// <summary>The count, red when below _need.</summary>
		public string GetBasicStringItemCount(long _count, long _need)
		{
			string count = StringUtil.UintConversionReal(_count);
			return _count >= _need ? count : StringUtil.StringBuild(DmConstant.DmColorStringRed, count, DmConstant.DmColorEnd);
		}

		public StructGuildFlag GetItemBgTexture(EnumQuality _quality)
		{
			General g = GeneralTable.Instance;
			switch (_quality)
			{
				case EnumQuality.Green: return g.ItemBgGreen.Value;
				case EnumQuality.Blue: return g.ItemBgBlue.Value;
				case EnumQuality.Purple: return g.ItemBgPurple.Value;
				case EnumQuality.Orange: return g.ItemBgOrange.Value;
				default: return g.ItemBgWhite.Value;
			}
		}

		public StructGuildFlag GetItemFrameTexture(EnumQuality _quality)
		{
			General g = GeneralTable.Instance;
			switch (_quality)
			{
				case EnumQuality.Green: return g.ItemFrameGreen.Value;
				case EnumQuality.Blue: return g.ItemFrameBlue.Value;
				case EnumQuality.Purple: return g.ItemFramePurple.Value;
				case EnumQuality.Orange: return g.ItemFrameOrange.Value;
				default: return g.ItemFrameWhite.Value;
			}
		}

		public void Recv_100_002_GainNewItemNotice(GC2GS_100_002_GainNewItemNotice _msg)
		{
			for (int i = 0; i < _msg.getItems().Count; i++)
			{
				AddItem(_msg.getItems()[i].getItemId(), _msg.getItems()[i].getCount());
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, null);
		}

		public void Recv_100_006_DeleteItemNotice(GC2GS_100_006_DeleteItemNotice _msg)
		{
			for (int i = 0; i < _msg.getItems().Count; i++)
			{
				AddItem(_msg.getItems()[i].getItemId(), -_msg.getItems()[i].getCount());
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, null);
		}
	}
}
