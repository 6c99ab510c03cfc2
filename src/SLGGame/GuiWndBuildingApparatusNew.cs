/*
 * Shows one army apparatus inside a building: its name, strength score, attribute list, a 3D
 * preview and either its upgrade controls or a max-level panel. OpenWnd stores the building and
 * apparatus models before the base window opens. _onShowWnd then renders everything through
 * RefreshApparatusInfo and subscribes to per-second timer, upgrade, cancel and diamond messages,
 * which _onHideWnd unsubscribes. Button handlers send upgrade, speed-up, cancel or help requests
 * and do not change the display themselves. The display is rebuilt when the matching callback
 * message arrives.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using DG.Tweening;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIWndBuildingApparatusNew : SLGBasicUIWnd<GUIWndBuildingApparatusNew, GUIMonoBuildingApparatusNew>
	{
		public GUIWndBuildingApparatusNew() : base(EALUIWndLayer.NORMAL)
		{
			// Holds one item per attribute slot of the mono. InitApparautsInfo indexes it in
			// parallel with wnd.apparatusPropertyInfo.
			this.propertyWnd = new List<GUIWndPropertyItem>();
			// Prefix joined with an attribute type to form the language key of that attribute's
			// label.
			this.propertyKey = "Apparatus_";
		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoBuildingApparatusNew.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoBuildingApparatusNew.objName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}

		/// <summary>
		/// Runs once when the mono is ready. It wraps the upgrade grid and each attribute slot in
		/// order, so propertyWnd[i] always matches apparatusPropertyInfo[i], then binds every
		/// button.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if (null == this.wnd)
			{
				return;
			}
			this.upgradeGird = new GuiWndApparatusUpgradeGird(this.wnd.upgradeGird);
			for (int i = 0; i < this.wnd.apparatusPropertyInfo.Count; i++)
			{
				GUIWndPropertyItem guiwndPropertyItem = new GUIWndPropertyItem(this.wnd.apparatusPropertyInfo[i]);
				this.propertyWnd.Add(guiwndPropertyItem);
			}
			ALUGUICommon.combineBtnClick(this.wnd.closeBtn, new Action<GameObject>(this._onClickCloseBtn));
			ALUGUICommon.combineBtnClick(this.wnd.apparatusUpgradeInfo.speedBtn, new Action<GameObject>(this._onClickSpeedBtn));
			ALUGUICommon.combineBtnClick(this.wnd.apparatusUpgradeInfo.cancelBtn, new Action<GameObject>(this._onClickCancelBtn));
			ALUGUICommon.combineBtnClick(this.wnd.apparatusUpgradeInfo.freeBtn, new Action<GameObject>(this._onClickFreeBtn));
			ALUGUICommon.combineBtnClick(this.wnd.apparatusUpgradeInfo.helpBtn, new Action<GameObject>(this._onClickHelpBtn));
			ALUGUICommon.combineBtnClick(this.wnd.apparatusReadyUpgradeInfo.gradeInstantlyBtn, new Action<GameObject>(this._onClickInstantlyBtn));
			ALUGUICommon.combineBtnClick(this.wnd.apparatusReadyUpgradeInfo.upgradeBtn, new Action<GameObject>(this._onClickUpgradeBtn));
			ALUGUICommon.combineBtnClick(this.wnd.detailsBtn, new Action<GameObject>(this._onClickDetailsBtn));
		}

		/// <summary>
		/// The log only reports a missing OpenWnd call and does not stop the refresh that follows.
		/// Every message registered here is unregistered in _onHideWnd, so no callback keeps firing
		/// on a hidden window.
		/// </summary>
		protected override void _onShowWnd()
		{
			if (this.buildingModel == null || this.currentModel == null)
			{
				Debug.LogError("请调用OpenWnd方法打开该界面");
			}
			this.RefreshApparatusInfo(this.currentModel);
			SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.showWnd(null);
			SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this._update));
			SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, new MsgCallBack(this._apparatusUpgradeCallback));
			SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, new MsgCallBack(this._cancelUpgradeCallback));
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, new MsgCallBack(this._refreshDiamond));
			this.SetHeroShow();
			// The exhibition camera renders the actor loaded by SetHeroShow. It is disabled again
			// on hide, where the exhibited actor is also cleaned up.
			ALUGUICommon.setGameObjEnable(global::Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.gameObject);
		}

		protected override void _onHideWnd()
		{
			// Reverses _onShowWnd: the resource bar is hidden, the same four message callbacks are
			// removed, and the preview camera and actor are released.
			SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd(null);
			if (this.upgradeGird != null)
			{
				this.upgradeGird.hideWnd();
			}
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this._update));
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, new MsgCallBack(this._apparatusUpgradeCallback));
			SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, new MsgCallBack(this._cancelUpgradeCallback));
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, new MsgCallBack(this._refreshDiamond));
			ALUGUICommon.setGameObjDisable(global::Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.gameObject);
			global::Singleton<ActorExhibitionMgr>.instance.CleanActorExhibition();
		}

		protected override void _onReset()
		{
			if (this.upgradeGird != null)
			{
				this.upgradeGird.resetWnd();
			}
		}

		/// <summary>
		/// Discards every attribute item and clears the list, so a later init rebuilds it from
		/// scratch. Nulling upgradeGird makes the null checks in hide and reset skip it.
		/// </summary>
		protected override void _onDiscard()
		{
			for (int i = 0; i < this.propertyWnd.Count; i++)
			{
				GUIWndPropertyItem guiwndPropertyItem = this.propertyWnd[i];
				guiwndPropertyItem.discard();
			}
			this.propertyWnd.Clear();
			if (this.upgradeGird != null)
			{
				this.upgradeGird.discard();
			}
			this.upgradeGird = null;
		}

		/// <summary>
		/// Called once a second through TimerInSecond. The countdown, the progress bar and the
		/// free/speed/help choice change only while an upgrade runs, but the grid's queue times are
		/// refreshed either way.
		/// </summary>
		private void _update(object _objs)
		{
			if (this.currentModel != null)
			{
				if (this.currentModel.IsUpgrade)
				{
					ALUGUICommon.setLabelTxt(this.wnd.apparatusUpgradeInfo.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)this.currentModel.UpgradeTime, false));
					ALUGUICommon.setSliderScale(this.wnd.apparatusUpgradeInfo.upgradeSlider, this.currentModel.GetUpgradeProgress());
					this.ChangeBtn();
				}
				if (this.upgradeGird != null)
				{
					this.upgradeGird.RefreshQueueUpdateTime();
				}
			}
		}

		/// <summary>
		/// Loads the apparatus actor into the raw image and applies the rotation and scale
		/// configured on the mono to the exhibition camera.
		/// </summary>
		private void SetHeroShow()
		{
			global::Singleton<ActorExhibitionMgr>.instance.LoadActor(this.currentModel.RefData.ActorId, this.wnd.rawImageShow.gameObject, false);
			global::Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.SetLocalRotation(new Vector3(0f, this.wnd.rotationModelY, 0f));
			global::Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.SetLocalScale(this.wnd.scaleModel);
		}

		/// <summary>
		/// The order matters. upgradeTime is set first because currentCostGold is priced from it,
		/// and both are read later by InitApparautsUpgradeInfo and _refreshDiamond.
		/// </summary>
		private void RefreshApparatusInfo(ApparatusItemModel model)
		{
			// CostTime after the passive effect that reduces apparatus construction time,
			// truncated to whole seconds.
			this.upgradeTime = (int)global::Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.ReduceArmyApparatusConstructionTime, model.RefData.CostTime);
			this.currentCostGold = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.ApparatusPriceExchange, model.RefData, this.upgradeTime, true, 1);
			this.InitApparautsDesc(model);
			this.InitApparautsInfo(model);
			this.InitApparautsUpgradeInfo(model);
		}

		/// <summary>
		/// Level 0 and levels 1 to 29 show the current score plus the gain to the row keyed by Id +
		/// 1. For example, with next Score 150 and current Score 120, "+30" is passed into the
		/// LordFraction text. At level 30 and above only the score is shown and the gain label is
		/// hidden.
		/// </summary>
		private void InitApparautsDesc(ApparatusItemModel model)
		{
			if (model.RefData.AppLv > 0)
			{
				ALUGUICommon.setLabelTxt(this.wnd.apparatusNameTxt, StringUtil.StringBuild(new object[]
				{
					SLGLanguageSqlite.instance.GetLanguage(model.RefData.Appname),
					"+",
					model.RefData.AppLv
				}));
			}
			else
			{
				ALUGUICommon.setLabelTxt(this.wnd.apparatusNameTxt, SLGLanguageSqlite.instance.GetLanguage(model.RefData.Appname));
			}
			if (model.RefData.AppLv == 0)
			{
				ALUGUICommon.setLabelTxt(this.wnd.propertyTitleTxt, SLGLanguageSqlite.instance.GetLanguage("LowerEffect"));
				ALUGUICommon.setGameObjEnable(this.wnd.strengthUpTxt, true);
				ArmyApparatus armyApparatus = ArmyApparatusTable.ArmyApparatussByKey(model.RefData.Id + 1);
				ALUGUICommon.setLabelTxt(this.wnd.strengthTxt, model.RefData.Score);
				ALUGUICommon.setLabelTxt(this.wnd.strengthUpTxt, SLGLanguageSqlite.instance.getLanguage("LordFraction", new object[]
				{
					"+" + (armyApparatus.Score - model.RefData.Score)
				}));
			}
			else if (model.RefData.AppLv >= 30)
			{
				ALUGUICommon.setLabelTxt(this.wnd.propertyTitleTxt, SLGLanguageSqlite.instance.GetLanguage("Full_scale_effect"));
				ALUGUICommon.setGameObjEnable(this.wnd.strengthUpTxt, false);
				ALUGUICommon.setLabelTxt(this.wnd.strengthTxt, model.RefData.Score);
			}
			else
			{
				ALUGUICommon.setLabelTxt(this.wnd.propertyTitleTxt, SLGLanguageSqlite.instance.GetLanguage("CurrentEffect"));
				ALUGUICommon.setGameObjEnable(this.wnd.strengthUpTxt, true);
				ArmyApparatus armyApparatus2 = ArmyApparatusTable.ArmyApparatussByKey(model.RefData.Id + 1);
				ALUGUICommon.setLabelTxt(this.wnd.strengthUpTxt, SLGLanguageSqlite.instance.getLanguage("LordFraction", new object[]
				{
					"+" + (armyApparatus2.Score - model.RefData.Score)
				}));
				ALUGUICommon.setLabelTxt(this.wnd.strengthTxt, model.RefData.Score);
			}
			// Each of the four apparatus types picks its own description key. Any other type
			// leaves desTxt unchanged.
			switch (model.RefData.AppType)
			{
			case EnumAppType.MagicGun:
				ALUGUICommon.setLabelTxt(this.wnd.desTxt, SLGLanguageSqlite.instance.GetLanguage("magicgun_des"));
				break;
			case EnumAppType.MagicWheel:
				ALUGUICommon.setLabelTxt(this.wnd.desTxt, SLGLanguageSqlite.instance.GetLanguage("magicwheel_des"));
				break;
			case EnumAppType.LandShip:
				ALUGUICommon.setLabelTxt(this.wnd.desTxt, SLGLanguageSqlite.instance.GetLanguage("landship_des"));
				break;
			case EnumAppType.RocketCar:
				ALUGUICommon.setLabelTxt(this.wnd.desTxt, SLGLanguageSqlite.instance.GetLanguage("rocketcar_des"));
				break;
			}
		}

		/// <summary>
		/// Each slot is hidden first, and only the first AppAttributeLength slots are shown again,
		/// so slots beyond the attribute count stay hidden. At level 0 the value column comes from
		/// the Id + 1 row. The extra column, shown for levels 1 to 29, also comes from the Id + 1
		/// row.
		/// </summary>
		private void InitApparautsInfo(ApparatusItemModel model)
		{
			for (int i = 0; i < this.wnd.apparatusPropertyInfo.Count; i++)
			{
				GUIWndPropertyItem guiwndPropertyItem = this.propertyWnd[i];
				if (guiwndPropertyItem != null)
				{
					guiwndPropertyItem.setParentGo(false);
					if (i < model.RefData.AppAttributeLength)
					{
						guiwndPropertyItem.setParentGo(true);
						guiwndPropertyItem.setImageGo(model.RefData.AppLv < 30 && model.RefData.AppLv > 0);
						string language = SLGLanguageSqlite.instance.GetLanguage(this.propertyKey + model.RefData.AppAttribute(i).Value.AppAttributeType);
						string text = model.RefData.AppAttribute(i).Value.AppAttributeValue.ToString();
						// The first MagicWheel attribute is stored in hundredths and shown as a
						// percentage. For example, 1250 becomes "12.5%" and 1200 becomes "12%",
						// because "0.##" drops trailing zeros.
						if (model.RefData.AppType == EnumAppType.MagicWheel && i == 0)
						{
							float num = (float)model.RefData.AppAttribute(i).Value.AppAttributeValue / 100f;
							text = num.ToString("0.##") + "%";
						}
						if (model.RefData.AppLv == 0)
						{
							ArmyApparatus armyApparatus = ArmyApparatusTable.ArmyApparatussByKey(model.RefData.Id + 1);
							text = armyApparatus.AppAttribute(i).Value.AppAttributeValue.ToString();
							if (model.RefData.AppType == EnumAppType.MagicWheel && i == 0)
							{
								float num = (float)armyApparatus.AppAttribute(i).Value.AppAttributeValue / 100f;
								text = num.ToString("0.##") + "%";
							}
							else
							{
								text = armyApparatus.AppAttribute(i).Value.AppAttributeValue.ToString();
							}
						}
						// Stays empty at level 0 and at level 30 and above, so setContent then
						// gets no next-level value.
						string text4 = string.Empty;
						if (model.RefData.AppLv < 30 && model.RefData.AppLv > 0)
						{
							ArmyApparatus armyApparatus2 = ArmyApparatusTable.ArmyApparatussByKey(model.RefData.Id + 1);
							if (model.RefData.AppType == EnumAppType.MagicWheel && i == 0)
							{
								string text5 = text4;
								float num = (float)armyApparatus2.AppAttribute(i).Value.AppAttributeValue / 100f;
								text4 = text5 + num.ToString("0.##") + "%";
							}
							else
							{
								text4 = armyApparatus2.AppAttribute(i).Value.AppAttributeValue.ToString();
							}
						}
						guiwndPropertyItem.setContent(language, text, text4);
					}
				}
			}
		}

		/// <summary>
		/// Below level 30, exactly one of the two panel pairs is visible, chosen by IsUpgrade. At
		/// level 30 and above, both pairs are hidden and maxGo is shown instead.
		/// </summary>
		private void InitApparautsUpgradeInfo(ApparatusItemModel model)
		{
			if (model.RefData.AppLv < 30)
			{
				ALUGUICommon.setGameObjEnable(this.wnd.maxGo, false);
				if (model.IsUpgrade)
				{
					// Progress is one minus the remaining share of the reduced total time. For
					// example, 300 seconds left of 1200 gives 0.75.
					ALUGUICommon.setSliderScale(this.wnd.apparatusUpgradeInfo.upgradeSlider, 1f - this.currentModel.UpgradeTime / global::Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.ReduceArmyApparatusConstructionTime, this.currentModel.RefData.CostTime));
					ALUGUICommon.setLabelTxt(this.wnd.apparatusUpgradeInfo.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)model.UpgradeTime, false));
				}
				else
				{
					// Only the not-yet-upgrading path shows the grid and fills it with the
					// building and apparatus. It also shows the original and reduced times and
					// colours the diamond cost.
					this.upgradeGird.showWnd();
					this.upgradeGird.RefreshListData(this.buildingModel, this.currentModel);
					ALUGUICommon.setLabelTxt(this.wnd.apparatusReadyUpgradeInfo.orginTime, TimeUtil.ConvertSecondsToStringByActivity(model.RefData.CostTime, false));
					ALUGUICommon.setLabelTxt(this.wnd.apparatusReadyUpgradeInfo.realTime, TimeUtil.ConvertSecondsToStringByActivity((int)this.upgradeTime, false));
					this._refreshDiamond(null);
					// The time block is shown only when the level requirement is met.
					ALUGUICommon.setGameObjEnable(this.wnd.apparatusReadyUpgradeInfo.timeGo, this.currentModel.IsAchieveRequireLevel());
				}
				this.ChangeBtn();
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.parentGo, model.IsUpgrade);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.parentFunGo, model.IsUpgrade);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusReadyUpgradeInfo.parentGo, !model.IsUpgrade);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusReadyUpgradeInfo.parentFunGo, !model.IsUpgrade);
			}
			else
			{
				ALUGUICommon.setGameObjEnable(this.wnd.maxGo, true);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.parentGo, false);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.parentFunGo, false);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusReadyUpgradeInfo.parentGo, false);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusReadyUpgradeInfo.parentFunGo, false);
			}
		}

		/// <summary>
		/// Exactly one of help, free and speed stays visible. Help wins when the player is in a
		/// guild and help may still be asked. Otherwise, free is shown when the remaining time is
		/// at most FreeTime. For example, 250 seconds left with FreeTime 300 shows free, and speed
		/// is shown in every other case.
		/// </summary>
		private void ChangeBtn()
		{
			if (global::Singleton<GuildMgr>.instance.IsGuildMember() && this.currentModel.CanAskForHelp)
			{
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.helpBtn);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.freeBtn, false);
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.speedBtn, false);
			}
			else
			{
				ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.helpBtn, false);
				if (this.currentModel.UpgradeTime <= global::Singleton<CharacterMgr>.instance.FreeTime)
				{
					ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.freeBtn, true);
					ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.speedBtn, false);
				}
				else
				{
					ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.freeBtn, false);
					ALUGUICommon.setGameObjEnable(this.wnd.apparatusUpgradeInfo.speedBtn, true);
				}
			}
		}

		private void _onClickCloseBtn(GameObject go)
		{
			this.OnReturn();
		}

		private void _onClickSpeedBtn(GameObject go)
		{
			// This window is hidden before the speed-up window opens.
			this.hideWnd();
			QuickSkipUi.OpenApparatusSpeedUpWin(this.currentModel, null);
		}

		private void _onClickCancelBtn(GameObject go)
		{
			// The cancel request is sent only after the player confirms. The display is refreshed
			// later, by _cancelUpgradeCallback.
			if (this.currentModel.UpgradeTime > 0f)
			{
				string language = SLGLanguageSqlite.instance.GetLanguage("appUpgradeCancel");
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(language, delegate()
				{
					WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_014_CancelUpApparatus(this.currentModel.RefData.Id));
				}, null, true);
			}
		}

		private void _onClickFreeBtn(GameObject go)
		{
			WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(this.currentModel.RefData.Id, 1, -1, 0));
		}

		/// <summary>
		/// CanAskForHelp is cleared before ChangeBtn, so the help button disappears at once and
		/// free or speed takes its place.
		/// </summary>
		private void _onClickHelpBtn(GameObject go)
		{
			if (this.currentModel.UpgradeTime > 0f)
			{
				this.currentModel.CanAskForHelp = false;
				this.ChangeBtn();
				global::Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(this.currentModel.RefData.Id, 3, this.currentModel.RefData.Id);
			}
		}

		/// <summary>
		/// Diamonds are checked first. When short, the player is offered the recharge window
		/// instead. When enough, IsMeetConditions runs in immediate mode and a confirm dialog
		/// showing the cost sends the upgrade.
		/// </summary>
		private void _onClickInstantlyBtn(GameObject go)
		{
			if (global::Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) >= this.currentCostGold)
			{
				if (this.IsMeetConditions(this.currentModel, true))
				{
					string titleMessge = SLGLanguageSqlite.instance.getLanguage("BuildingUpgradeConfirm", new object[]
					{
						this.currentCostGold
					});
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(titleMessge, delegate()
					{
						WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_012_UpApparatus(this.currentModel.RefData.Id, 1));
					}, null, true);
				}
			}
			else
			{
				string titleMessge2 = SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond");
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(titleMessge2, delegate()
				{
					SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd(null);
				}, null, true);
			}
		}

		/// <summary>
		/// A normal upgrade sends its request only if every condition holds. The window then
		/// updates when UPGRADE_APPARATUS_CALLBACK arrives.
		/// </summary>
		private void _onClickUpgradeBtn(GameObject go)
		{
			if (this.IsMeetConditions(this.currentModel, false))
			{
				WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_012_UpApparatus(this.currentModel.RefData.Id, 2));
			}
		}

		private void _onClickDetailsBtn(GameObject go)
		{
			SLGBasicUIWnd<GuiWndApparatusInfo, GuiMonoApparatusInfo>.instance.OpenWnd(EArmsType.BackupWeapon, this.currentModel.RefData.Id, this.currentModel.RefData.AppLv);
		}

		/// <summary>
		/// The checks run in order, and the first failure shows its tip and returns false.
		/// Immediate mode skips the busy-queue check and the item check. The level requirement is
		/// checked in both modes.
		/// </summary>
		public bool IsMeetConditions(ApparatusItemModel info, bool immediately = false)
		{
			if (global::Singleton<ApparatusModel>.instance.upgradeQueue.Count > 0 && !immediately)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BuildingFull"));
				return false;
			}
			if (!info.IsAchieveRequireLevel())
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ConditionLack"));
				return false;
			}
			if (!info.IsAchieveRequireItem() && !immediately)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ConditionLack"));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Also runs on every UPDATE_CURRENCY_DIAMOND message. The cost text is white when the
		/// balance covers currentCostGold and red otherwise. For example, cost 500 with a balance
		/// of 400 shows red.
		/// </summary>
		private void _refreshDiamond(object _objs)
		{
			int itemAllValue = global::Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond);
			Color color = (itemAllValue >= this.currentCostGold) ? DmConstant.DmColorWhite : DmConstant.DmColorRed;
			ALUGUICommon.setUIObjColor(this.wnd.apparatusReadyUpgradeInfo.goldTxt, color);
			ALUGUICommon.setLabelTxt(this.wnd.apparatusReadyUpgradeInfo.goldTxt, this.currentCostGold);
		}

		/// <summary>
		/// When the soldier management window is in the UI context, this window refreshes in place.
		/// Otherwise a start tip appears if an upgrade is now running, and the main window is
		/// shown.
		/// </summary>
		private void _apparatusUpgradeCallback(object _objs)
		{
			if (this.currentModel != null)
			{
				if (SlgUIMgr.instance.UiContext.Contains(SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance.UIName))
				{
					this.RefreshApparatusInfo(this.currentModel);
				}
				else
				{
					if (this.currentModel.IsUpgrade)
					{
						SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BuildingStartUpgrade"));
					}
					SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd(null);
				}
			}
		}

		private void _cancelUpgradeCallback(object _objs)
		{
			if (this.currentModel != null)
			{
				this.RefreshApparatusInfo(this.currentModel);
			}
		}

		/// <summary>
		/// Both models must be set before base.OpenWnd, because _onShowWnd and SetHeroShow read
		/// them.
		/// </summary>
		public void OpenWnd(BaseBuildingModel _buildingInfo, ApparatusItemModel _itemModel)
		{
			this.buildingModel = _buildingInfo;
			this.currentModel = _itemModel;
			base.OpenWnd();
		}
	}
}
