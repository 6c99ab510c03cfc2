/*
 * Shows a daily activity chest's id and its reward items. OpenWnd takes the chest from a task box
 * item and shows the window. On showing, the chest id is written. If a NormalReward row exists for
 * the chest, it becomes a list of ItemInfo objects that are joined line by line into the reward
 * label.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// What a chest of the daily activity bar holds.
	/// </summary>
	public class GUIWndRewardBagInfo : SLGBasicUIWnd<GUIWndRewardBagInfo, GUIMonoRewardBagInfo>
	{
		private ActivityTaskBox _m_box;

		public GUIWndRewardBagInfo() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoRewardBagInfo.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoRewardBagInfo.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			// With no chest, the id label is emptied.
			ALUGUICommon.setLabelTxt(wnd.txtBoxId, null == _m_box ? string.Empty : _m_box.boxId.ToString());
			// The chest's reward row (NormalReward, keyed by the chest's id): a line for each item.
			System.Collections.Generic.List<ItemInfo> items = new System.Collections.Generic.List<ItemInfo>();
			if (null != _m_box && RefData.NormalRewardTable.ContainsKey(_m_box.boxId))
			{
				RefData.NormalReward reward = RefData.NormalRewardTable.NormalRewardsByKey(_m_box.boxId);
				for (int i = 0; i < reward.RewardLength; i++)
				{
					items.Add(new ItemInfo(reward.Reward(i).Value.ItemId, reward.Reward(i).Value.ItemNum));
				}
			}
			// Each line is whatever ItemInfo.ToString returns; with no chest or no reward row, the
			// label is emptied.
			ALUGUICommon.setLabelTxt(wnd.txtReward, string.Join("\n", items));
		}

		public void OpenWnd(GUIWndTaskBoxItem _item)
		{
			// Reading BoxInfo needs _item to be non-null.
			_m_box = _item.BoxInfo;
			showWnd(null);
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
