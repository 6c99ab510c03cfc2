/*
 * Shows one tier of an activity rank reward list: the rank range label, a background chosen by
 * that range, and the tier's reward items with their total diamond worth. SetData looks up an
 * ActivityRankRewardDoc by id, then reads its NormalReward entry. It fills a pool of backpack item
 * views that grows on demand and is reused across calls. The background sprite helper is created
 * on init, has its texture dropped on reset, and is destroyed on discard. Every method defers to
 * an XLua DelegateBridge when one is set.
 */
using System;
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    public partial class GUIWndSubActivityLeaderBoardItem : GarvaFen._ATALBasicUISubWnd<GUIMonoSubActivityLeaderBoardItem>
    {
        public GUIWndSubActivityLeaderBoardItem(GUIMonoSubActivityLeaderBoardItem _wnd) : base(_wnd)
        {
            // The slot list is created before the bridge check, so it exists even when the rest of
            // the constructor body is replaced.
            _m_lItemWndList = new System.Collections.Generic.List<GUIWndBackpackItem>();
			
            DelegateBridge dlgt400 = _c__Hotfix0_ctor;
            if (dlgt400 != null) {
                dlgt400.__Gen_Delegate_Imp275(this, _wnd);
                return;
            }
        }

        protected override void _onWndInitDone()
        {
            DelegateBridge dlgt401 = __Hotfix0__onWndInitDone;
            if (dlgt401 != null) {
                dlgt401.__Gen_Delegate_Imp6(this);
                return;
            }
			// Reset, discard and SetData all null-check this field. Because discard also clears
			// it, a later SetData skips the background.
			_m_wSptBg = new WCGGuiWndSprite(wnd.imgBg);
        }

        protected override void _onShowWnd()
        {
            DelegateBridge dlgt402 = __Hotfix0__onShowWnd;
            if (dlgt402 != null) {
                dlgt402.__Gen_Delegate_Imp6(this);
                return;
            }
        }

        protected override void _onHideWnd()
        {
            DelegateBridge dlgt403 = __Hotfix0__onHideWnd;
            if (dlgt403 != null) {
                dlgt403.__Gen_Delegate_Imp6(this);
                return;
            }
        }

        protected override void _onReset()
        {
            DelegateBridge dlgt404 = __Hotfix0__onReset;
            if (dlgt404 != null) {
                dlgt404.__Gen_Delegate_Imp6(this);
                return;
            }
			
			if (null != _m_wSptBg)
			{
				_m_wSptBg.discardTexture();
			}
        }

        protected override void _onDiscard()
        {
            DelegateBridge dlgt405 = __Hotfix0__onDiscard;
            if (dlgt405 != null) {
                dlgt405.__Gen_Delegate_Imp6(this);
                return;
            }
			
			if (null != _m_wSptBg)
				{
					_m_wSptBg.discardTexture();
					_m_wSptBg.discard();
				}
			_m_wSptBg = null;
        }
		
		private bool FirstRewardIsDiamond(int _itemId)
		{
            DelegateBridge dlgt406 = __Hotfix0_FirstRewardIsDiamond;
            if (dlgt406 != null) {
                return dlgt406.__Gen_Delegate_Imp356(this, _itemId);
            }
            
			// Only item id 1 counts as the diamond reward. That entry goes to the diamond label
			// instead of an item slot.
			return _itemId == 1;
		}
		
		public void SetData(int _rankRewardId)
		{
            DelegateBridge dlgt407 = __Hotfix0_SetData;
            if (dlgt407 != null) {
                dlgt407.__Gen_Delegate_Imp283(this, _rankRewardId);
                return;
            }
			
			RefData.ActivityRankRewardDoc districtRankData = RefData.ActivityRankRewardDocTable.ActivityRankRewardDocsByKey(_rankRewardId);
			// A single rank prints alone, and a range prints as "min - max". For example, RankMin
			// 4 and RankMax 10 give "4 - 10", while 2 and 2 give "2". The text is then inserted
			// into the ActivityRank language string.
			string rankText = districtRankData.RankMin == districtRankData.RankMax ? districtRankData.RankMin.ToString() : StringUtil.StringBuild(districtRankData.RankMin, " - ", districtRankData.RankMax);
			ALUGUICommon.setLabelTxt(wnd.txtRank, SLGLanguageSqlite.instance.getLanguage("ActivityRank", rankText));
			
			if (null != _m_wSptBg)
			{
				// Single-rank tiers 1, 2 and 3 each get their own background, and any true range
				// gets RankRewardIcon4. A single rank above 3 matches none of the checks and keeps
				// the texture it already had.
				if (districtRankData.RankMin == districtRankData.RankMax)
				{
					if (1 == districtRankData.RankMin)
					{
						_m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon1.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon1.Value.SubId);
					}
			
					if (2 == districtRankData.RankMin)
					{
						_m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon2.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon2.Value.SubId);
					}
			
					if (3 == districtRankData.RankMin)
					{
						_m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon3.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon3.Value.SubId);
					}
				}
				else
				{
					_m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon4.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon4.Value.SubId);
				}
			}
			
			int count = 0;				// 宝石数量
			int pricelessCount = 0;
			GUIWndBackpackItem item = null;
			RefData.NormalReward data = RefData.NormalRewardTable.NormalRewardsByKey(districtRankData.NormalRewadId);
			// The diamond block is visible only when the tier's first reward is the diamond item.
			ALUGUICommon.setGameObjEnable(wnd.goDiamond, FirstRewardIsDiamond(data.Reward(0).Value.ItemId));
			
			int index = 0;
			for (int i = 0; i < data.RewardLength; ++i)
			{
				if (i == 0 && FirstRewardIsDiamond(data.Reward(0).Value.ItemId))
				{
					ALUGUICommon.setLabelTxt(wnd.txtDiamond, data.Reward(0).Value.ItemNum);
				}
				else
				{
					// When the diamond takes reward 0, the other rewards shift down one slot. With
					// rewards [diamond, A, B], A fills slot 0 and B fills slot 1.
					index = FirstRewardIsDiamond(data.Reward(0).Value.ItemId) ? i - 1 : i;
					// Slots are created lazily and kept in _m_lItemWndList, so the pool grows only
					// when a tier needs more slots than any earlier call.
					if (index >= _m_lItemWndList.Count)
					{
						item = addItemWnd();
						if (null == item)
							continue;
						
						_m_lItemWndList.Add(item);
					}
					
					item = _m_lItemWndList[index];
					ItemInfo itemInfo = new ItemInfo(data.Reward(i).Value.ItemId, data.Reward(i).Value.ItemNum);
					item.SetItemData(itemInfo, false, true);
					item.showWnd();
				}
				
				// 计算宝石总数量
				RefData.Item itemRef = RefData.ItemTable.ItemsByKey(data.Reward(i).Value.ItemId);
				// Every reward is tallied, the diamond included. A price of 0 adds the quantity to
				// the priceless count. A positive price adds price times quantity to the worth, so
				// price 5 with quantity 3 adds 15.
				if (0 == itemRef.DiamondPrice)
				{
					pricelessCount += data.Reward(i).Value.ItemNum;
				}
				else if (0 < itemRef.DiamondPrice)
				{
					count += itemRef.DiamondPrice * data.Reward(i).Value.ItemNum;
				}
			}
			
			// Leftover slots from a larger earlier tier are hidden, not destroyed. For example, 5
			// pooled slots with 3 item rewards hides slots 3 and 4.
			int nbCount = FirstRewardIsDiamond(data.Reward(0).Value.ItemId) ? data.RewardLength - 1 : data.RewardLength;
			for (int i = nbCount; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].hideWnd();
			}
			
			ALUGUICommon.setLabelTxt(wnd.txtWorth, count);
			ALUGUICommon.setLabelTxt(wnd.txtPriceless, pricelessCount);
		}
		
		private GUIWndBackpackItem addItemWnd()
		{
            DelegateBridge dlgt408 = __Hotfix0_addItemWnd;
            if (dlgt408 != null) {
                return dlgt408.__Gen_Delegate_Imp1542(this);
            }
            
			// Each slot is cloned from the monoItemReward template and parented under goReward. It
			// keeps the template's scale and has its local position reset to zero.
			GUIMonoBackpackItem mono = GameObject.Instantiate<GUIMonoBackpackItem>(wnd.monoItemReward);
			Vector3 localScale = mono.transform.localScale;
			GUIWndBackpackItem item = new GUIWndBackpackItem(mono);
			item.wnd.transform.SetParent(wnd.goReward.transform);
			item.wnd.transform.localPosition = Vector3.zero;
			item.wnd.transform.localScale = localScale;
			item.showWnd();
			// Clicking a slot opens the item tooltip through OnClickItem.
			item._m_dClickItemDelegate = OnClickItem;
			
			return item;
		}
		
		private void OnClickItem(GUIWndBackpackItem _item)
		{
            DelegateBridge dlgt409 = __Hotfix0_OnClickItem;
            if (dlgt409 != null) {
                dlgt409.__Gen_Delegate_Imp275(this, _item);
                return;
            }
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
		}
    }
}
