/*
 * Backpack window. Init builds the grid wrapper when the mono has a grid and wires close to
 * OnReturn. Each show gathers ItemMgr's backpack items for a fixed list of item types, in that
 * order, and hands them to the grid; discard releases the grid. GetExistCanMerge asks ItemMgr
 * whether any of the given items can be merged.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
	/// <summary>The backpack: every item the player holds (currencies are shown on the main window, not here).</summary>
	public class GUIWndBackpackView : SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>
	{
		/// <summary>
		/// The item types shown; their items appear in the grid in this order, type by type.
		/// </summary>
		private static readonly EnumItemType[] _g_types = { EnumItemType.SpeedUp, EnumItemType.ResBundle, EnumItemType.SeniorMoveRoll, EnumItemType.HeroCardShard, EnumItemType.EquipChip, EnumItemType.Equip, EnumItemType.Artifact };

		public GUIWndBackpackGrid BackpackGrid;

		public GUIWndBackpackView() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBackpackView.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBackpackView.objName; }
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd.backpackGrid)
			{
				BackpackGrid = new GUIWndBackpackGrid(wnd.backpackGrid);
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			// With no grid in the mono, nothing is gathered or shown.
			if (null == BackpackGrid)
			{
				return;
			}
			List<ItemInfo> items = new List<ItemInfo>();
			for (int i = 0; i < _g_types.Length; i++)
			{
				items.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(_g_types[i]));
			}
			BackpackGrid.showWnd();
			BackpackGrid.SetItemList(items);
		}

		protected override void _onDiscard()
		{
			if (null != BackpackGrid)
			{
				BackpackGrid.discard();
				BackpackGrid = null;
			}
		}

		/// <summary>Whether any of these stacks could be merged (the red dot on the backpack button).</summary>
		public bool GetExistCanMerge(List<ItemInfo> _items)
		{
			// A null or empty list gives false; the loop stops at the first mergeable item.
			for (int i = 0; null != _items && i < _items.Count; i++)
			{
				if (Singleton<ItemMgr>.instance.GetCanMerge(new ItemReward(_items[i])))
				{
					return true;
				}
			}
			return false;
		}

		private void OnClickClose(GameObject _go)
		{
			OnReturn();
		}
	}
}
