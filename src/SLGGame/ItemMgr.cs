using System.Collections.Generic;
using FlatBuffers;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// The bag: item id to count, kept up to date by the server's item notices. Items whose type
    /// is a currency (gold, diamonds, resources, tokens) are counted by CurrencyMgr.
    /// </summary>
    public class ItemMgr : Singleton<ItemMgr>
    {
        /// <summary>A sprite of the UI atlas by its two ids.</summary>
        public struct TextureIndex
        {
            public int MainId;
            public int SubId;
        }

        private Dictionary<int, int> _m_dicBag = new Dictionary<int, int>();
        private Dictionary<EnumItemType, int> _m_dicTypeItemId;

        private static bool _isCurrency(EnumItemType _type)
        {
            switch (_type)
            {
                case EnumItemType.DIAMOND:
                case EnumItemType.Diamond:
                case EnumItemType.Gold:
                case EnumItemType.Wood:
                case EnumItemType.Stone:
                case EnumItemType.Iron:
                case EnumItemType.Grain:
                case EnumItemType.Energy:
                case EnumItemType.WarToken:
                case EnumItemType.HuntToken:
                    return true;
            }
            return false;
        }

        /// <summary>The first item of the table with this type; 0 when none.</summary>
        public int GetItemID(EnumItemType _type)
        {
            if (null == _m_dicTypeItemId)
            {
                _m_dicTypeItemId = new Dictionary<EnumItemType, int>();
                byte[] bytes = CLRefDataModule.GetFlatBuffersData("Item.bytes");
                if (null != bytes)
                {
                    ItemTableData data = ItemTableData.GetRootAsItemTableData(new ByteBuffer(bytes));
                    for (int i = 0; i < data.ItemsLength; i++)
                    {
                        Item item = data.Items(i).Value;
                        if (!_m_dicTypeItemId.ContainsKey(item.ItemType))
                        {
                            _m_dicTypeItemId.Add(item.ItemType, item.Id);
                        }
                    }
                }
            }
            int id;
            return _m_dicTypeItemId.TryGetValue(_type, out id) ? id : 0;
        }

        public int GetItemCount(int _itemId)
        {
            Item item = ItemTable.ItemsByKey(_itemId);
            if (_isCurrency(item.ItemType))
            {
                return Singleton<CurrencyMgr>.instance.GetItemAllValue(item.ItemType);
            }
            int count;
            return _m_dicBag.TryGetValue(_itemId, out count) ? count : 0;
        }

        public bool IsEnough(int _itemId, int _count)
        {
            return GetItemCount(_itemId) >= _count;
        }

        /// <summary>The bag entries of one item type.</summary>
        public List<ItemInfo> GetBackpackItemList(EnumItemType _type)
        {
            List<ItemInfo> list = new List<ItemInfo>();
            foreach (KeyValuePair<int, int> kv in _m_dicBag)
            {
                Item item = ItemTable.ItemsByKey(kv.Key);
                if (kv.Value > 0 && item.ItemType == _type)
                {
                    list.Add(new ItemInfo(item, kv.Value));
                }
            }
            return list;
        }

        /// <summary>The count, red when it is below what is needed, green otherwise.</summary>
        public string GetBasicHaveCount(int _have, int _need)
        {
            return StringUtil.StringBuild(_have < _need ? DmConstant.DmColorStringRed : DmConstant.DmColorStringGreen, _have, DmConstant.DmColorEnd);
        }

        public string GetBasicStringItemCount(int _count, int _need)
        {
            return GetBasicHaveCount(_count, _need);
        }

        /// <summary>The needed count, red when the player has fewer of the item.</summary>
        public string GetStringNeedItemCount(int _itemId, int _need)
        {
            return IsEnough(_itemId, _need) ? _need.ToString() : StringUtil.StringBuild(DmConstant.DmColorStringRed, _need, DmConstant.DmColorEnd);
        }

        private static TextureIndex _frameOf(EnumQuality _quality)
        {
            TextureIndex index = new TextureIndex();
            int q = (int)_quality;
            if (q >= 0 && q < DmConstant.itemFrameKeySet.Length)
            {
                string[] ids = DmConstant.itemFrameKeySet[q].Split(new string[] { "||" }, System.StringSplitOptions.None);
                int.TryParse(ids[0], out index.MainId);
                int.TryParse(ids[1], out index.SubId);
            }
            return index;
        }

        public TextureIndex GetItemFrameTexture(EnumQuality _quality)
        {
            return _frameOf(_quality);
        }

        public TextureIndex GetItemBgTexture(EnumQuality _quality)
        {
            return _frameOf(_quality);
        }

        /// <summary>
        /// The owned resource bundle of this resource with the smallest quantity (0 when none). With
        /// _open, that bundle's batch use window opens, or a tip says none is owned.
        /// </summary>
        public int GetMinResBundleId(EnumItemType _resType, bool _open)
        {
            int bestId = 0;
            int bestQuantity = int.MaxValue;
            foreach (ItemInfo info in GetBackpackItemList(EnumItemType.ResBundle))
            {
                ResBundle bundle = ResBundleTable.ResBundlesByKey(info.itemRef.Id);
                if (bundle.ItemType == _resType && bundle.Quantity < bestQuantity)
                {
                    bestQuantity = bundle.Quantity;
                    bestId = info.itemRef.Id;
                }
            }
            if (_open)
            {
                if (bestId != 0)
                {
                    SLGBasicUIWnd<GUIWndResBundleBatchUse, GUIMonoResBundleBatchUse>.instance.OpenWnd(new ItemInfo(bestId, GetItemCount(bestId)));
                }
                else
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ItemNotEnough"));
                }
            }
            return bestId;
        }

        public void Recv_100_002_GainNewItemNotice(GC2GS_100_002_GainNewItemNotice _msg)
        {
            List<GC2GS_ItemInfo> items = _msg.getItems();
            for (int i = 0; i < items.Count; i++)
            {
                int count;
                _m_dicBag.TryGetValue(items[i].getItemId(), out count);
                _m_dicBag[items[i].getItemId()] = count + items[i].getCount();
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, null);
        }

        public void Recv_100_006_DeleteItemNotice(GC2GS_100_006_DeleteItemNotice _msg)
        {
            List<GC2GS_ItemInfo> items = _msg.getItems();
            for (int i = 0; i < items.Count; i++)
            {
                int count;
                _m_dicBag.TryGetValue(items[i].getItemId(), out count);
                count -= items[i].getCount();
                if (count > 0)
                {
                    _m_dicBag[items[i].getItemId()] = count;
                }
                else
                {
                    _m_dicBag.Remove(items[i].getItemId());
                }
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, null);
        }
    }
}
