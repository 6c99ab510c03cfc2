/*
 * Shows one stage of an activity points reward list: the points target, the player's progress
 * towards it, a completion marker, and the stage's reward items with their total diamond worth.
 * SetData reads the stage from an ActivityRewardDoc and its NormalReward entry. It creates
 * backpack item views on demand and reuses them across calls. While shown, the view listens for
 * the ACTIVITY_INFERNAL and ACTIVITY_SINGLE messages. On either one, it re-evaluates completion
 * from ActivityMgr's matching integral, using the refData and stage that SetData stored. Every
 * method defers to an XLua DelegateBridge when one is set.
 */
using System;
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    public partial class GUIWndSubActivityIntegralItem : GarvaFen._ATALBasicUISubWnd<GUIMonoSubActivityIntegralItem>
    {
        public GUIWndSubActivityIntegralItem(GUIMonoSubActivityIntegralItem _wnd) : base(_wnd)
        {
            // The slot list is created before the bridge check, so it exists even when the rest of
            // the constructor body is replaced.
            _m_lItemWndList = new System.Collections.Generic.List<GUIWndBackpackItem>();
			
            DelegateBridge dlgt386 = _c__Hotfix0_ctor;
            if (dlgt386 != null) {
                dlgt386.__Gen_Delegate_Imp275(this, _wnd);
                return;
            }
        }

        protected override void _onWndInitDone()
        {
            DelegateBridge dlgt387 = __Hotfix0__onWndInitDone;
            if (dlgt387 != null) {
                dlgt387.__Gen_Delegate_Imp6(this);
                return;
            }
        }

        protected override void _onShowWnd()
        {
            DelegateBridge dlgt388 = __Hotfix0__onShowWnd;
            if (dlgt388 != null) {
                dlgt388.__Gen_Delegate_Imp6(this);
                return;
            }
			
			// These are registered on show and removed on hide in matching pairs, so a hidden
			// stage row stops reacting to points updates.
			SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_INFERNAL, OnRefreshInfernal);
			SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_SINGLE, OnRefreshSingle);
        }

        protected override void _onHideWnd()
        {
            DelegateBridge dlgt389 = __Hotfix0__onHideWnd;
            if (dlgt389 != null) {
                dlgt389.__Gen_Delegate_Imp6(this);
                return;
            }
			
			SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_INFERNAL, OnRefreshInfernal);
			SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_SINGLE, OnRefreshSingle);
        }

        protected override void _onReset()
        {
            DelegateBridge dlgt390 = __Hotfix0__onReset;
            if (dlgt390 != null) {
                dlgt390.__Gen_Delegate_Imp6(this);
                return;
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge dlgt391 = __Hotfix0__onDiscard;
            if (dlgt391 != null) {
                dlgt391.__Gen_Delegate_Imp6(this);
                return;
            }
        }
		
		private bool FirstRewardIsDiamond(int _itemId)
		{
            DelegateBridge dlgt392 = __Hotfix0_FirstRewardIsDiamond;
            if (dlgt392 != null) {
                return dlgt392.__Gen_Delegate_Imp356(this, _itemId);
            }
            
			// Only item id 1 counts as the diamond reward. That entry goes to the separate diamond
			// label instead of an item slot.
			return _itemId == 1;
		}
		
		public void SetData(RefData.ActivityRewardDoc _refData, int _stage, int _curIntegral)
		{
            DelegateBridge dlgt393 = __Hotfix0_SetData;
            if (dlgt393 != null) {
                dlgt393.__Gen_Delegate_Imp1541(this, _refData, _stage, _curIntegral);
                return;
            }
			
			refData = _refData;
			stage = _stage;
			curIntegral = _curIntegral;
			GUIWndBackpackItem item = null;
			int count = 0;
			int pricelessCount = 0;
			
			// A stage counts as complete once the points reach or pass its target: with a target
			// of 500, 500 points is complete and 499 is not.
			SetComplete(curIntegral >= _refData.RewardList(_stage).Value.Point);
			ALUGUICommon.setLabelTxt(wnd.txtCurIntegral, Singleton<ItemMgr>.instance.GetBasicHaveCount(curIntegral, _refData.RewardList(_stage).Value.Point));
			ALUGUICommon.setLabelTxt(wnd.txtTargetIntegral, _refData.RewardList(_stage).Value.Point);
			
			RefData.NormalReward data = RefData.NormalRewardTable.NormalRewardsByKey(_refData.RewardList(_stage).Value.Id);
			// The diamond block is visible only when the stage's first reward is the diamond item.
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
					// When the diamond takes reward 0, every other reward shifts down one slot.
					// With rewards [diamond, A, B], A goes to slot 0 and B to slot 1.
					index = FirstRewardIsDiamond(data.Reward(0).Value.ItemId) ? i - 1 : i;
					// Slots are created lazily and kept in _m_lItemWndList, so a stage with more
					// rewards than any earlier one grows the pool once and later calls reuse it.
					if (index >= _m_lItemWndList.Count)
					{
						item = addItemWnd();
						if (null == item)
							continue;
						
						_m_lItemWndList.Add(item);
					}
					
					item = _m_lItemWndList[index];
					item.SetItemData(new ItemInfo(data.Reward(i).Value.ItemId, data.Reward(i).Value.ItemNum), false, true);
					item.showWnd();
				}
				
				// 计算宝石总数量
				RefData.Item itemRef = RefData.ItemTable.ItemsByKey(data.Reward(i).Value.ItemId);
				// Every reward is tallied here, the diamond entry included. A price of 0 adds the
				// quantity to the priceless count. A positive price adds price times quantity to
				// the worth, so price 5 with quantity 3 adds 15. A negative price adds nothing.
				if (0 == itemRef.DiamondPrice)
				{
					pricelessCount += data.Reward(i).Value.ItemNum;
				}
				else if (0 < itemRef.DiamondPrice)
				{
					count += itemRef.DiamondPrice * data.Reward(i).Value.ItemNum;
				}
			}
			
			// Slots beyond this stage's item rewards are hidden, not destroyed. For example, with
			// 5 pooled slots and 3 item rewards, slots 3 and 4 are hidden.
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
            DelegateBridge dlgt394 = __Hotfix0_addItemWnd;
            if (dlgt394 != null) {
                return dlgt394.__Gen_Delegate_Imp1542(this);
            }
            
			// Each slot is cloned from the monoItemReward template and parented under goReward. It
			// keeps the template's own scale and has its local position reset to zero.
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
            DelegateBridge dlgt395 = __Hotfix0_OnClickItem;
            if (dlgt395 != null) {
                dlgt395.__Gen_Delegate_Imp275(this, _item);
                return;
            }
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
		}
		
		private void OnRefreshInfernal(object _obj)
		{
            DelegateBridge dlgt396 = __Hotfix0_OnRefreshInfernal;
            if (dlgt396 != null) {
                dlgt396.__Gen_Delegate_Imp275(this, _obj);
                return;
            }
			
			// Both handlers ignore the message payload. They read the updated total from
			// ActivityMgr, then re-check it against the stored stage target.
			curIntegral = Singleton<ActivityMgr>.instance.infernalIntegral;
			SetComplete();
		}
		
		private void OnRefreshSingle(object _obj)
		{
            DelegateBridge dlgt397 = __Hotfix0_OnRefreshSingle;
            if (dlgt397 != null) {
                dlgt397.__Gen_Delegate_Imp275(this, _obj);
                return;
            }
			
			curIntegral = Singleton<ActivityMgr>.instance.singleIntegral;
			SetComplete();
		}
		
		private void SetComplete()
		{
            DelegateBridge dlgt398 = __Hotfix0_SetComplete;
            if (dlgt398 != null) {
                dlgt398.__Gen_Delegate_Imp6(this);
                return;
            }
			
			// This depends on refData and stage from SetData, so the message handlers registered
			// in _onShowWnd expect SetData to have run first.
			SetComplete(curIntegral >= refData.RewardList(stage).Value.Point);
		}
		
		private void SetComplete(bool _isComplete)
		{
            DelegateBridge dlgt399 = __Hotfix1_SetComplete;
            if (dlgt399 != null) {
                dlgt399.__Gen_Delegate_Imp358(this, _isComplete);
                return;
            }
            ALUGUICommon.setGameObjEnable(wnd.goComplete, _isComplete);
		}
    }
}
