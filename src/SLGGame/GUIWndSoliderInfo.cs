/*
 * Drives the soldier detail window. It shows one soldier kind's stats, star ratings, recruit costs
 * and counter relations, and lets the player choose a recruit count with a slider or a text field,
 * then recruit normally or instantly for diamonds. OpenWnd stores the soldier model and its
 * barracks building. On show, Init(RecruitOrCureModel) sets soliderRefData first, and
 * Init(ArmyBuildingModel) then uses it with the building's upgraded table row to compute the count
 * limit and a default count. Slider, text field and currency messages all lead to
 * RefreshReadyManageInfo, which recomputes times, resource needs and diamond cost from the shared
 * currentSliderNum and maxSliderNum.
 */
using GarvaFen;
using DG.Tweening;
using System.Collections.Generic;
using FlatBuffers;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public partial class GUIWndSoliderInfo : SLGBasicUIWnd<GUIWndSoliderInfo, GUIMonoSoliderInfo>
    {
        /// <summary>
        /// Builds the window on the normal UI layer. The five helper lists are created here, once
        /// per window object, so that _onWndInitDone can fill them and _onDiscard can empty them
        /// without null checks.
        /// </summary>
        public GUIWndSoliderInfo() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            soliderCostResList = new List<GUIWndSoliderCostRes>();
            retrainList = new List<WCGGuiWndSprite>();
            beRestrainedList = new List<WCGGuiWndSprite>();
            attributeIconList = new List<WCGGuiWndSprite>();
            resourcesList = new List<GUIWndSoliderResourceItem>();
        }

        /// <summary>
        /// The asset path and object name come from the mono view class, so the view prefab is
        /// defined in one place.
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoSoliderInfo.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoSoliderInfo.objName;
            }
        }

        /// <summary>
        /// Resource core through which the base class loads the view asset.
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Wraps each widget of the mono view in a helper, in view order. Index i of
        /// attributeIconList matches row i of wnd.starsList, and index i of the cost and resource
        /// lists matches the i-th recruit cost, because Init and RefreshReadyManageInfo use the
        /// same i for both. Returns early when the view is missing, which leaves every list empty.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            for (int i = 0; i < wnd.costResList.Count; i++)
            {
                GUIWndSoliderCostRes soliderCostRes = new GUIWndSoliderCostRes(wnd.costResList[i]);
                soliderCostResList.Add(soliderCostRes);
            }

            for (int i = 0; i < wnd.restrainList.Count; i++)
            {
                WCGGuiWndSprite wcgWnd = new WCGGuiWndSprite(wnd.restrainList[i]);
                retrainList.Add(wcgWnd);
            }

            for (int i = 0; i < wnd.beRestrainedList.Count; i++)
            {
                WCGGuiWndSprite wcgWnd = new WCGGuiWndSprite(wnd.beRestrainedList[i]);
                beRestrainedList.Add(wcgWnd);
            }

            for (int i = 0; i < wnd.starsList.Count; i++)
            {
                WCGGuiWndSprite wcgWnd = new WCGGuiWndSprite(wnd.starsList[i].icon);
                attributeIconList.Add(wcgWnd);
            }

            soliderTypeIcon = new WCGGuiWndSprite(wnd.soliderTypeIcon);
            soliderIcon = new WCGGuiWndSprite(wnd.icon);
            soliderQuality = new WCGGuiWndSprite(wnd.quality);

            // The close button only hides the window, so the wrappers built here are reused on the
            // next show.
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            // One resource row per prefab slot. RefreshReadyManageInfo hides the slots beyond the
            // soldier's cost count.
            for (int i = 0; i < wnd.readyManageInfo.resouceItemList.Count; i++)
            {
                GUIWndSoliderResourceItem soliderResourceItem = new GUIWndSoliderResourceItem(wnd.readyManageInfo.resouceItemList[i]);
                resourcesList.Add(soliderResourceItem);
            }
            ALUGUICommon.combineBtnClick(wnd.readyManageFunction.completeImmediatelyBtn, _onClickCompleteImmediatelyBtn);
            ALUGUICommon.combineBtnClick(wnd.readyManageFunction.doneBtn, _onClickDoneBtn);
            ALUGUICommon.combineBtnClick(wnd.goToBtn, _onClickGoToBtn);

            // The slider and the text field both write currentSliderNum. The text handler sets the
            // inputed flag so that the next slider change is skipped and does not overwrite the
            // typed count.
            wnd.readyManageInfo.manageSilder.onValueChanged.AddListener(_updateSlider);
            wnd.readyManageInfo.inputField.onEndEdit.AddListener(_updateInputField);
        }

        protected override void _onShowWnd()
        {
            // The shared resource bar is shown together with this window and hidden again in
            // _onHideWnd.
            GGUIWndResources.instance.showWnd();
            // Each registration here has a matching UnregisterMsg in _onHideWnd. Adding one
            // without the other leaves a handler registered after the window hides.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, _refreshDiamond);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, _buildingSpeedCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _buildingManageCallback);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK, _cancelbuildingManageCallback);
            // All eight plain and _S currency updates go to _refreshCost, which recounts needs and
            // recolors the diamond cost against the new holdings.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, _refreshCost);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, _refreshCost);

            // The order matters. The first call sets soliderRefData, which the building overload
            // reads for the limit, the default count and the costs. Swapped, those would be
            // computed with the previously shown soldier's data.
            Init(currentModel);
            Init(currentInfo);
        }

        protected override void _onHideWnd()
        {
            GGUIWndResources.instance.hideWnd();

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, _refreshDiamond);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, _buildingSpeedCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _buildingManageCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK, _cancelbuildingManageCallback);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, _refreshCost);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, _refreshCost);
        }

        /// <summary>
        /// Drops only the textures held by the sprite wrappers and keeps the wrappers and lists, so
        /// the window can be shown again without rebuilding them. _onDiscard releases the wrappers
        /// themselves.
        /// </summary>
        protected override void _onReset()
        {
            for (int i = 0; i < retrainList.Count; i++)
            {
                var item = retrainList[i];
                item.discardTexture();
            }

            for (int i = 0; i < beRestrainedList.Count; i++)
            {
                var item = beRestrainedList[i];
                item.discardTexture();
            }

            for (int i = 0; i < attributeIconList.Count; i++)
            {
                var item = attributeIconList[i];
                item.discardTexture();
            }

            if (soliderTypeIcon != null)
            {
                soliderTypeIcon.discardTexture();
            }

            if (soliderIcon != null)
            {
                soliderIcon.discardTexture();
            }

            if (soliderQuality != null)
            {
                soliderQuality.discardTexture();
            }
        }

        /// <summary>
        /// Releases every helper built in _onWndInitDone and empties the lists, so a later init
        /// starts from zero rows rather than appending to the old ones.
        /// </summary>
        protected override void _onDiscard()
        {
            for (int i = 0; i < soliderCostResList.Count; i++)
            {
                GUIWndSoliderCostRes soliderCostRes = soliderCostResList[i];
                soliderCostRes.discard();
            }
            soliderCostResList.Clear();

            for (int i = 0; i < retrainList.Count; i++)
            {
                var item = retrainList[i];
                item.discard();
            }
            retrainList.Clear();

            for (int i = 0; i < beRestrainedList.Count; i++)
            {
                var item = beRestrainedList[i];
                item.discard();
            }
            beRestrainedList.Clear();

            for (int i = 0; i < attributeIconList.Count; i++)
            {
                var item = attributeIconList[i];
                item.discard();
            }
            attributeIconList.Clear();

            // Nulling the single sprites lets the null checks in _onReset skip them after discard.
            if (soliderTypeIcon != null)
            {
                soliderTypeIcon.discard();
                soliderTypeIcon = null;
            }

            if (soliderIcon != null)
            {
                soliderIcon.discard();
                soliderIcon = null;
            }

            if (soliderQuality != null)
            {
                soliderQuality.discard();
                soliderQuality = null;
            }

            for (int i = 0; i < resourcesList.Count; i++)
            {
                var item = resourcesList[i];
                item.discard();
            }
            resourcesList.Clear();
        }

        /// <summary>
        /// Fills the static part of the window from the soldier model: star bars, per-unit costs,
        /// counter icons, names, icons and numbers. It also stores refData in soliderRefData for
        /// every later cost and limit calculation.
        /// </summary>
        private void Init(ArmyBuildingModel.RecruitOrCureModel model)
        {
            //默认初始化兵种信息
            soliderRefData = model.refData;

            // 加载星级信息
            for (int i = 0; i < wnd.starsList.Count; i++)
            {
                // Rows 0 to 3 get HP, attack, physical defence and magic defence. Each rate is
                // half the table value, so each bar image stands for two table points. For
                // example, HpStar 5 gives 2.5, and across three images this fills 1, 1 and then
                // 0.5.
                float rate = GetStarAttributeValue(i);
                RefIcon.SetIcon(attributeIconList[i], GetStarAttributeIcon(i, model.actorRefData.ArmyKindtype));
                for (int j = 0; j < wnd.starsList[i].stars.Count; j++)
                {
                    // Whole units fill an image completely and consume 1. The first fractional
                    // remainder partly fills one image, and the images after it get 0.
                    if (rate >= 1)
                    {
                        wnd.starsList[i].stars[j].fillAmount = 1;
                        rate--;
                        if (rate <= 0)
                        {
                            rate = 0;
                        }
                    }
                    else
                    {
                        wnd.starsList[i].stars[j].fillAmount = rate;
                        rate = 0;
                    }
                }
            }

            // Cost slots beyond CruitCostLength are hidden. Each visible slot shows the buffed
            // cost of one soldier, rounded up. For example, ItemNum 100 with a 10% and 5 flat
            // reduction gives 85.
            for (int i = 0; i < soliderCostResList.Count; i++)
            {
                GUIWndSoliderCostRes view = soliderCostResList[i];
                if (i >= model.refData.CruitCostLength)
                {
                    view.SetVisible(false);
                    continue;
                }

                var cost = model.refData.CruitCost(i);
                int num = cost.Value.ItemNum;
                float value = GetPassiveEffectValueFormula(num);
                var cost2 = model.refData.CruitCost(i);
                int id = cost2.Value.ItemType;
                // Rounding per unit here can differ from the totals elsewhere, which multiply the
                // unrounded value by the count before rounding up.
                int costNum = Mathf.CeilToInt(value);
                view.SetVisible(true);
                view.Init(id, costNum);
            }

            // Shows one icon per kind this soldier is strong against, and hides the spare slots
            // when the table lists fewer.
            for (int i = 0; i < retrainList.Count; i++)
            {
                WCGGuiWndSprite wcgWnd = retrainList[i];
                if (i >= model.refData.RestrainLength)
                {
                    wcgWnd.hideWnd();
                    continue;
                }
                wcgWnd.showWnd();
                EnumArmyKindType kind = model.refData.Restrain(i);
                RefIcon.SetIcon(wcgWnd, GetIcon(kind));
            }

            // Same as above for the kinds this soldier is weak against, which are read from
            // Forborn.
            for (int i = 0; i < beRestrainedList.Count; i++)
            {
                WCGGuiWndSprite wcgWnd = beRestrainedList[i];
                if (i >= model.refData.ForbornLength)
                {
                    wcgWnd.hideWnd();
                    continue;
                }
                wcgWnd.showWnd();
                EnumArmyKindType kind = model.refData.Forborn(i);
                RefIcon.SetIcon(wcgWnd, GetIcon(kind));
            }

            //详细信息
            ALUGUICommon.setLabelTxt(wnd.soliderNameTxt_0, SLGLanguageSqlite.instance.GetLanguage(model.actorRefData.Name));
            // The kind's name is looked up through a language key built from the enum name.
            ALUGUICommon.setLabelTxt(wnd.soliderNameTxt_1, SLGLanguageSqlite.instance.GetLanguage(GetArmyKindTypeNameKey(model.actorRefData.ArmyKindtype)));
            RefIcon.SetIcon(soliderTypeIcon, GetIcon(model.actorRefData.ArmyKindtype));
            // The portrait uses the actor's own sprite ids, while the type icon above uses the
            // per-kind ids from GeneralTable.
            RefIcon.SetIcon(soliderIcon, model.actorRefData.Icon.Value.MainId, model.actorRefData.Icon.Value.SubId);
            RefIcon.SetSoliderQuality(soliderQuality, model.actorRefData.HeroQuality);
            // Shows how many of this soldier are currently available, as held by the model.
            ALUGUICommon.setLabelTxt(wnd.num, model.soliderNum);
            ALUGUICommon.setLabelTxt(wnd.powerTxt, model.refData.Score);
            // The level row is keyed by the soldier table Id and supplies the per-soldier weight
            // shown as load.
            var actorLvl = SLGGame.RefData.ActorLvlTable.ActorLvlsByKey(model.refData.Id);
            ALUGUICommon.setLabelTxt(wnd.loadTxt, actorLvl.SoldierWeight);
            ALUGUICommon.setLabelTxt(wnd.capacityTxt, soliderRefData.ProductPram);
        }

        /// <summary>
        /// Maps an army kind to its icon sprite ids in GeneralTable. A kind outside the five listed
        /// returns the freshly constructed index with no ids assigned.
        /// </summary>
        private WCGGSpriteIndex GetIcon(SLGGame.RefData.EnumArmyKindType soliderType)
        {
            WCGGSpriteIndex ret = new WCGGSpriteIndex();
            switch (soliderType)
            {
                case EnumArmyKindType.Dwarf:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.Dwarf.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.Dwarf.Value.SubId;
                    break;
                case EnumArmyKindType.Raider:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.Raider.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.Raider.Value.SubId;
                    break;
                case EnumArmyKindType.Wing:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.Wing.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.Wing.Value.SubId;
                    break;
                case EnumArmyKindType.Archer:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.Archer.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.Archer.Value.SubId;
                    break;
                case EnumArmyKindType.Witch:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.Witch.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.Witch.Value.SubId;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns the language key for the kind's display name. An unlisted kind gets
        /// string.Empty.
        /// </summary>
        private string GetArmyKindTypeNameKey(SLGGame.RefData.EnumArmyKindType soliderType)
        {
            string ret = string.Empty;
            switch (soliderType)
            {
                case EnumArmyKindType.Dwarf:
                    ret = "Dwarf";
                    break;
                case EnumArmyKindType.Raider:
                    ret = "Raider";
                    break;
                case EnumArmyKindType.Wing:
                    ret = "Wing";
                    break;
                case EnumArmyKindType.Archer:
                    ret = "Archer";
                    break;
                case EnumArmyKindType.Witch:
                    ret = "Witch";
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns how many attribute entries GeneralTable holds for the kind, or 0 for an unlisted
        /// kind.
        /// </summary>
        private int GetAttributeCount(SLGGame.RefData.EnumArmyKindType soliderType)
        {
            int ret = 0;
            switch (soliderType)
            {
                case EnumArmyKindType.Dwarf:
                    ret = SLGGame.RefData.GeneralTable.Instance.DwarfAttributeLength;
                    break;
                case EnumArmyKindType.Raider:
                    ret = SLGGame.RefData.GeneralTable.Instance.RaiderAttributeLength;
                    break;
                case EnumArmyKindType.Wing:
                    ret = SLGGame.RefData.GeneralTable.Instance.WingAttributeLength;
                    break;
                case EnumArmyKindType.Archer:
                    ret = SLGGame.RefData.GeneralTable.Instance.ArcherAttributeLength;
                    break;
                case EnumArmyKindType.Witch:
                    ret = SLGGame.RefData.GeneralTable.Instance.WithcAttributeLength;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Star value for star row _index, halved as Init expects. Indexes other than 0 to 3 give
        /// 0, so any extra row would show empty images.
        /// </summary>
        private float GetStarAttributeValue(int _index)
        {
            float ret = 0;
            switch (_index)
            {
                case 0:
                    ret = soliderRefData.HpStar / 2f;
                    break;
                case 1:
                    ret = soliderRefData.AtkStar / 2f;
                    break;
                case 2:
                    ret = soliderRefData.PhyDefStar / 2f;
                    break;
                case 3:
                    ret = soliderRefData.MagDefStar / 2f;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Icon for star row _index. Row 1 uses the physical attack icon for Dwarf, Raider and
        /// Archer, and the magic attack icon for every other kind.
        /// </summary>
        private WCGGSpriteIndex GetStarAttributeIcon(int _index, SLGGame.RefData.EnumArmyKindType soliderType)
        {
            WCGGSpriteIndex ret = new WCGGSpriteIndex();
            switch (_index)
            {
                case 0:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.SoldierHPIcon.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.SoldierHPIcon.Value.SubId;
                    break;
                case 1:
                    if (soliderType == EnumArmyKindType.Dwarf || soliderType == EnumArmyKindType.Raider || soliderType == EnumArmyKindType.Archer)
                    {
                        ret.mainId = SLGGame.RefData.GeneralTable.Instance.SoldierPhyAtkIcon.Value.MainId;
                        ret.subId = SLGGame.RefData.GeneralTable.Instance.SoldierPhyAtkIcon.Value.SubId;
                    }
                    else
                    {
                        ret.mainId = SLGGame.RefData.GeneralTable.Instance.SoldierMagAtkIcon.Value.MainId;
                        ret.subId = SLGGame.RefData.GeneralTable.Instance.SoldierMagAtkIcon.Value.SubId;
                    }
                    break;
                case 2:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.SoldierPhyDefIcon.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.SoldierPhyDefIcon.Value.SubId;
                    break;
                case 3:
                    ret.mainId = SLGGame.RefData.GeneralTable.Instance.SoldierMagDefIcon.Value.MainId;
                    ret.subId = SLGGame.RefData.GeneralTable.Instance.SoldierMagDefIcon.Value.SubId;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns the i-th attribute of the kind from GeneralTable, or None for an unlisted kind.
        /// i must be below the count that GetAttributeCount returns.
        /// </summary>
        private SLGGame.RefData.EnumAttribute GetEnumAttribute(SLGGame.RefData.EnumArmyKindType soliderType, int i)
        {
            SLGGame.RefData.EnumAttribute ret = SLGGame.RefData.EnumAttribute.None;
            switch (soliderType)
            {
                case EnumArmyKindType.Dwarf:
                    ret = SLGGame.RefData.GeneralTable.Instance.DwarfAttribute(i);
                    break;
                case EnumArmyKindType.Raider:
                    ret = SLGGame.RefData.GeneralTable.Instance.RaiderAttribute(i);
                    break;
                case EnumArmyKindType.Wing:
                    ret = SLGGame.RefData.GeneralTable.Instance.WingAttribute(i);
                    break;
                case EnumArmyKindType.Archer:
                    ret = SLGGame.RefData.GeneralTable.Instance.ArcherAttribute(i);
                    break;
                case EnumArmyKindType.Witch:
                    ret = SLGGame.RefData.GeneralTable.Instance.WithcAttribute(i);
                    break;
                default:
                    break;
            }
            return ret;
        }

        private void _onClickCloseBtn(GameObject go)
        {
            hideWnd();
        }

        /// <summary>
        /// Turns the slider rate into a count. For example, rate 0.5 with a maximum of 9 gives
        /// (int)4.5 = 4. The count never drops below 1 while a maximum exists, and the slider snaps
        /// to 1/max when it would.
        /// </summary>
        private void _updateSlider(float _rate)
        {
            // Skips one change right after a typed edit. Truncating rate times max back to an int
            // could turn a typed 3 with max 7 into 2 if the float product lands just under 3.
            if (inputed)
            {
                inputed = false;
                return;
            }
            // With no capacity the slider is pinned at 0, and currentSliderNum is left unchanged.
            if (maxSliderNum <= 0)
            {
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, 0);
                return;
            }
            currentSliderNum = (int)(_rate * maxSliderNum);
            if (currentSliderNum <= 0)
            {
                currentSliderNum = 1;
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, currentSliderNum * 1f / maxSliderNum);
            }
            RefreshReadyManageInfo(currentInfo, soliderRefData);
        }

        /// <summary>
        /// Clamps a typed count into the range 1 to maxSliderNum, writes the clamped value back
        /// into the field, and moves the slider to count/max. For example, "50" with max 20 gives
        /// 20 and a full slider, and "-3" gives 1.
        /// </summary>
        public void _updateInputField(string _str)
        {
            inputed = true;
            // With no capacity the field shows 0 and nothing is recounted.
            if (maxSliderNum <= 0)
            {
                wnd.readyManageInfo.inputField.text = "0";
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, 0);
                return;
            }

            if (int.TryParse(_str, out currentSliderNum))
            {
                if (currentSliderNum > maxSliderNum)
                {
                    currentSliderNum = maxSliderNum;
                    wnd.readyManageInfo.inputField.text = ""+currentSliderNum;
                }
                if (currentSliderNum <= 0)
                {
                    currentSliderNum = 1;
                    wnd.readyManageInfo.inputField.text = ""+currentSliderNum;
                }
                float rate = currentSliderNum * 1f / maxSliderNum;
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, rate);
                RefreshReadyManageInfo(currentInfo, soliderRefData);
            }
            else
            {
                // Text that is not a number resets the count to 1 rather than keeping the previous
                // value.
                wnd.readyManageInfo.inputField.text = "1";
                currentSliderNum = 1;
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, currentSliderNum * 1f / maxSliderNum);
                RefreshReadyManageInfo(currentInfo, soliderRefData);
            }
        }

        /// <summary>
        /// Shows the instant-finish diamond cost in white when the player's diamonds cover
        /// currentCostGold and in red otherwise. The argument is ignored, which lets
        /// RefreshReadyManageInfo call it with null.
        /// </summary>
        private void _refreshDiamond(object _objs)
        {
            var itemAllValue = Singleton<CurrencyMgr>.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond);
            var color = itemAllValue >= currentCostGold ? DmConstant.DmColorWhite : DmConstant.DmColorRed;
            ALUGUICommon.setUIObjColor(wnd.readyManageFunction.immediatelyGold, color);
            ALUGUICommon.setLabelTxt(wnd.readyManageFunction.immediatelyGold, currentCostGold);
        }

        /// <summary>
        /// Any tracked currency change recomputes needs and costs for the current count.
        /// </summary>
        private void _refreshCost(object _objs)
        {
            RefreshReadyManageInfo(currentInfo, soliderRefData);
        }

        /// <summary>
        /// Normal recruit. While a recruit is already running, it offers the speed-up window
        /// instead. Otherwise it checks resources and sends the recruit request with the soldier
        /// id, count and building uid.
        /// </summary>
        private void _onClickDoneBtn(GameObject _go)
        {
            // The confirm callback reads currentInfo when it runs, not when the dialog opens.
            if (currentInfo.recruiting != null)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("BarracksFunctioning"), () => {
                    QuickSkipUi.OpenSoliderSpeedUpWin(currentInfo, SpeedWinType.RecruitOrCureSpeed);
                }, null, true);
                return;
            }
            // A count of 0 with a positive maximum shows the empty-recruit tip instead. When the
            // maximum is 0, the request still goes through the resource check.
            if (currentSliderNum > 0 || maxSliderNum <= 0)
            {
                if (isResEnough())
                {
                    // Only barracks and magic barracks send a request. For other building types
                    // nothing is sent, even after the resource check passes.
                    if (currentInfo.RefData.BuildingType == EnumBuildingType.Barracks || currentInfo.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                    {
                        WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_006_Recruit((int)ArmyBuildingModel.RecruitState.Recruit, soliderRefData.Id, currentSliderNum, currentInfo.BuildingUid));
                    }
                }
                else
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ResourceNotEnough"));
                }
            }
            else
            {
                if (currentInfo.RefData.BuildingType == EnumBuildingType.Barracks || currentInfo.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("RecruitNull"));
                }
            }
        }

        /// <summary>
        /// Without an Institute, a tip is shown. Otherwise, when the soldier needs a science, this
        /// opens that science's research window. A RequireId of 0 does nothing.
        /// </summary>
        private void _onClickGoToBtn(GameObject _go)
        {
            if (Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute) == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("RecruitRemind_NoBuild"));
            }
            else if (currentModel.refData.RequireId != 0)
            {
                // The science id passed on is read from the science model's own data, not from
                // RequireId.
                var target = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(currentModel.refData.RequireId);
                GUIWndScienceResearch.instance.OpenWnd(target.RefData.ScienceId);
            }
        }

        /// <summary>
        /// True when every recruit cost, scaled by the current count, is covered. Building types
        /// other than the two barracks always pass.
        /// </summary>
        private bool isResEnough()
        {
            if (currentInfo.RefData.BuildingType == EnumBuildingType.Barracks || currentInfo.RefData.BuildingType == EnumBuildingType.MagicBarracks)
            {
                for (int i = 0; i < this.soliderRefData.CruitCostLength; i++)
                {
                    var cost = soliderRefData.CruitCost(i);
                    var noGlodNeed = cost.Value.ItemNum;
                    float value = GetPassiveEffectValueFormula(noGlodNeed);
                    var cost2 = soliderRefData.CruitCost(i);
                    int id = cost2.Value.ItemType;
                    // The buffed unit cost is multiplied by the count before rounding up. For
                    // example, 85.5 × 3 = 256.5 needs 257, while the cost list shows 86 per unit.
                    int needNum = Mathf.CeilToInt(value * currentSliderNum);
                    var itemRef = SLGGame.RefData.ItemTable.ItemsByKey(id);
                    if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(itemRef.ItemType, needNum))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Instant recruit paid in diamonds. The checks run in this order: a recruit already
        /// running, enough diamonds, a count chosen, then the soldier unlocked by its science. Only
        /// after a confirm is the RecruitImmediately request sent.
        /// </summary>
        private void _onClickCompleteImmediatelyBtn(GameObject _go)
        {
            if (currentInfo.recruiting != null)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("BarracksFunctioning"), () => {
                    QuickSkipUi.OpenSoliderSpeedUpWin(currentInfo, SpeedWinType.RecruitOrCureSpeed);
                }, null, true);
                return;
            }

            // The diamond check uses currentCostGold as last set by RefreshReadyManageInfo, so it
            // matches the red or white label.
            if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) >= currentCostGold)
            {
                if (currentSliderNum > 0 || maxSliderNum <= 0)
                {
                    string tips = string.Empty;
                    if (currentInfo.RefData.BuildingType == EnumBuildingType.Barracks || currentInfo.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                    {
                        bool soldierRequire = false;
                        // A soldier counts as locked when its required science is still at level 0
                        // or below. A RequireId of 0 means no requirement.
                        if (soliderRefData.RequireId != 0)
                        {
                            var scienceModel = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(soliderRefData.RequireId);
                            soldierRequire = scienceModel.RefData.ScienceLv <= 0;
                        }
                        if (!soldierRequire)
                        {
                            tips = SLGLanguageSqlite.instance.getLanguage("BarracksRecruitInstantly", currentCostGold);
                            // The callback reads soliderRefData, currentSliderNum and currentInfo
                            // when confirm is pressed. A count changed while the dialog is open is
                            // the one that gets sent.
                            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tips, () =>
                            {
                                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_006_Recruit((int)ArmyBuildingModel.RecruitState.RecruitImmediately, soliderRefData.Id, currentSliderNum, currentInfo.BuildingUid));
                            }, null, true);
                        }
                        else
                        {
                            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SoldierLocked"));
                        }
                    }
                }
                else
                {
                    if (currentInfo.RefData.BuildingType == EnumBuildingType.Barracks || currentInfo.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("RecruitNull"));
                    }
                }
            }
            else
            {
                // With too few diamonds, the confirm dialog leads to the recharge window instead.
                string tips = SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond");
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tips, () =>
                {
                    SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd();
                }, null, true);
            }
        }
        //投放后回调，MIdifyUI
        private void _buildingManageCallback(object _objs)
        {
            // This is a cast rather than as, so a payload of another type throws here. A null
            // payload skips the whole handler.
            var busiModel = (ArmyBuildingModel)_objs;
            if (busiModel != null)
            {
                if (busiModel.RefData.BuildingType == EnumBuildingType.Barracks || busiModel.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                {
                    // Once the building reports Recruit, the chosen soldier and count are stored
                    // as running and the window hides. When it reports Free, the available count
                    // is refreshed from the building's model for the same soldier id.
                    if (busiModel.BuildingState == ArmyBuildingState.Recruit)
                    {
                        busiModel.SetRecruiting(soliderRefData.Id, currentSliderNum);
                        hideWnd();
                    }
                    else if (busiModel.BuildingState == ArmyBuildingState.Free)
                    {
                        currentModel = busiModel.GetCanUseArmyModel(currentModel.refData.Id);
                        ALUGUICommon.setLabelTxt(wnd.num, currentModel.soliderNum);
                    }
                    // Runs in both branches and makes the reported building the current one,
                    // recomputing the limit and default count.
                    Init(busiModel);
                }
            }
        }

        /// <summary>
        /// After a cancel, the barracks view is rebuilt from the reported building so that limits
        /// and counts reflect the returned state.
        /// </summary>
        private void _cancelbuildingManageCallback(object _objs)
        {
            var busiModel = (ArmyBuildingModel)_objs;
            if (busiModel != null)
            {
                if (busiModel.RefData.BuildingType == EnumBuildingType.Barracks || busiModel.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                {
                    Init(busiModel);
                }
            }
        }

        /// <summary>
        /// Recomputes everything that depends on the count. For the two barracks types, that is the
        /// speed-adjusted total time, the base time, the instant diamond cost and each resource's
        /// total need. Then it rewrites the field, the maximum label and both time labels.
        /// </summary>
        private void RefreshReadyManageInfo(ArmyBuildingModel info, SLGGame.RefData.SoliderDoc refData)
        {
            int freeTime = 0;
            // The times are reset for every call. For other building types both labels therefore
            // show 0, and currentCostGold keeps its last value.
            upgradeTotalTime = 0;
            if (info.RefData.BuildingType == EnumBuildingType.Barracks || info.RefData.BuildingType == EnumBuildingType.MagicBarracks)
            {
                upgradeTotalTime = info.GetRecruitOrCureTotalTime(soliderRefData, currentSliderNum);
                // Base time is the count divided by the per-second recruit speed, rounded up. For
                // example, 25 soldiers at speed 10 give 3.
                freeTime = Mathf.CeilToInt(currentSliderNum * 1f / refData.RecruitSpeed);
                // The diamond price is derived from the adjusted total time and the count, and
                // _refreshDiamond shows it below.
                currentCostGold = PriceExchangeMgr.instance.getImmediatelyCostDiamond(PriceExchangeType.ArmyCruitPriceExchange, soliderRefData, upgradeTotalTime, true, currentSliderNum);
                // Resource rows are indexed like the soldier's cost entries. A soldier with two
                // costs shows rows 0 and 1 and hides the rest.
                for (int i = 0; i < resourcesList.Count; i++)
                {
                    GUIWndSoliderResourceItem view = resourcesList[i];
                    view.SetVisible(i < refData.CruitCostLength);
                    if (i < refData.CruitCostLength)
                    {
                        var cost = refData.CruitCost(i);
                        var noGlodNeed = cost.Value.ItemNum;
                        float value = GetPassiveEffectValueFormula(noGlodNeed);
                        int needNum = Mathf.CeilToInt(value * currentSliderNum);
                        var cost2 = refData.CruitCost(i);
                        var id = cost2.Value.ItemType;
                        view.InitWnd(id, needNum);
                    }
                }
            }

            _refreshDiamond(null);
            // Rewriting the field here keeps it equal to currentSliderNum after any slider move or
            // clamp.
            wnd.readyManageInfo.inputField.text = ""+currentSliderNum;
            ALUGUICommon.setLabelTxt(wnd.readyManageInfo.totalTxt, maxSliderNum);
            ALUGUICommon.setLabelTxt(wnd.readyManageInfo.orginTime, TimeUtil.ConvertSecondsToStringByActivity(freeTime, false));
            ALUGUICommon.setLabelTxt(wnd.readyManageInfo.realTime, TimeUtil.ConvertSecondsToStringByActivity(upgradeTotalTime, false));
        }

        /// <summary>
        /// After a speed-up, the available count for the shown soldier is taken from the building's
        /// model again, and the building view is rebuilt.
        /// </summary>
        private void _buildingSpeedCallback(object _objs)
        {
            // The payload must be a SpeedBuildingMsgModel. Its info is checked with as, so a
            // non-army building is ignored.
            var _model = (SpeedBuildingMsgModel)_objs;
            var busiModel = _model.info as ArmyBuildingModel;
            if (busiModel != null)
            {
                if (busiModel.RefData.BuildingType == EnumBuildingType.Barracks || busiModel.RefData.BuildingType == EnumBuildingType.MagicBarracks)
                {
                    currentModel = busiModel.GetCanUseArmyModel(currentModel.refData.Id);
                    Init(busiModel);
                    ALUGUICommon.setLabelTxt(wnd.num, currentModel.soliderNum);
                }
            }
        }

        /// <summary>
        /// Makes info the current building and loads its upgraded soldier row. If the soldier's
        /// science is not yet learned, it shows the unlock tip in place of the manage panels.
        /// Otherwise it sets up the count controls.
        /// </summary>
        private void Init(ArmyBuildingModel info)
        {
            currentInfo = info;

            InitWinInfo(info);

            bool unlocked = true;
            // A RequireId of 0 means there is no science requirement, and the soldier counts as
            // unlocked.
            if (currentModel.refData.RequireId != 0)
            {
                var target = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(currentModel.refData.RequireId);
                unlocked = target.RefData.ScienceLv > 0;
                if (!unlocked)
                {
                    ALUGUICommon.setLabelTxt(wnd.nullTxt, SLGLanguageSqlite.instance.getLanguage("soliderunlocktip", SLGLanguageSqlite.instance.GetLanguage(target.TypeRefData.ScienceName)));
                    ALUGUICommon.setGameObjDisable(wnd.readyManageInfo.parentGo);
                    ALUGUICommon.setGameObjDisable(wnd.readyManageFunction.parentGo);
                    ALUGUICommon.setGameObjEnable(wnd.nullGo);
                    // Returning early skips InitReadyManageInfo, so maxSliderNum and
                    // currentSliderNum keep their earlier values while the panels are hidden.
                    return;
                }
            }

            ALUGUICommon.setGameObjEnable(wnd.nullGo, false);
            //初始化管理页面
            InitReadyManageInfo(info);
        }

        /// <summary>
        /// Loads the BuildingSoldiers row for the building's id and level into uRefData.
        /// InitReadyManageInfo reads the production limit from it.
        /// </summary>
        private void InitWinInfo(ArmyBuildingModel info)
        {
            //直接获取升级后的数据
            var upgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
            uRefData = SLGGame.RefData.BuildingSoldiersTable.BuildingSoldierssByKey(upgradeId);
        }

        /// <summary>
        /// Shows the manage panels and, for the two barracks types, sets the maximum from the
        /// building's production limit and a default count the player can afford. It refreshes the
        /// derived values and then places the slider at count/max.
        /// </summary>
        private void InitReadyManageInfo(ArmyBuildingModel info)
        {
            ALUGUICommon.setGameObjEnable(wnd.readyManageInfo.parentGo);
            ALUGUICommon.setGameObjEnable(wnd.readyManageFunction.parentGo);
            ALUGUICommon.setGameObjEnable(wnd.readyManageInfo.timeGo);
            if (info.RefData.BuildingType == EnumBuildingType.Barracks || info.RefData.BuildingType == EnumBuildingType.MagicBarracks)
            {
                // soliderRefData must already be set by the other Init overload, since both the
                // limit and the default count divide by its values.
                maxSliderNum = GetRecruitLimit(uRefData.ProductionMaxLimit, soliderRefData);
                currentSliderNum = GetRecruitNum(soliderRefData, maxSliderNum);
                ALUGUICommon.setLabelTxt(wnd.readyManageInfo.desTxt, SLGLanguageSqlite.instance.GetLanguage("BarracksRecruit"));

            }
            // The slider is shown only for the two barracks types. For any other type,
            // maxSliderNum and currentSliderNum stay as they were.
            ALUGUICommon.setGameObjEnable(wnd.readyManageInfo.manageSilder, (info.RefData.BuildingType == EnumBuildingType.Barracks || info.RefData.BuildingType == EnumBuildingType.MagicBarracks));
            RefreshReadyManageInfo(info, soliderRefData);
            // Guards the division. A maximum of 0 or less pins the slider at 0 instead of dividing
            // by it.
            if (maxSliderNum > 0)
            {
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, currentSliderNum * 1f / maxSliderNum);
            }
            else
            {
                ALUGUICommon.setSliderScale(wnd.readyManageInfo.manageSilder, 0);
            }
        }

        /// <summary>
        /// The buffed production limit is truncated to int and then integer-divided by the
        /// soldier's ProductPram. For example, 1050.7 becomes 1050, and 1050 / 20 gives 52. A
        /// ProductPram of 0 throws DivideByZeroException.
        /// </summary>
        private int GetRecruitLimit(int value, SLGGame.RefData.SoliderDoc refData)
        {
            int limit = (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.SoldierProLimt, value) / refData.ProductPram;
            return limit;
        }

        /// <summary>
        /// Default count: the smallest number of soldiers any single cost allows with the player's
        /// holdings, capped at maxNum and never below 1.
        /// </summary>
        private int GetRecruitNum(SLGGame.RefData.SoliderDoc refData, int maxNum)
        {
            int ret = 0;
            for (int i = 0; i < refData.CruitCostLength; i++)
            {
                var cost = refData.CruitCost(i);
                var item = SLGGame.RefData.ItemTable.ItemsByKey(cost.Value.ItemType);
                var cost2 = refData.CruitCost(i);
                var noGlodNeed = cost2.Value.ItemNum;
                float value = GetPassiveEffectValueFormula(noGlodNeed);
                int num = Singleton<CurrencyMgr>.instance.GetItemAllValue(item.ItemType);
                // For example, 1000 wood at 85 each allows 11, and 500 iron at 60 each allows 8,
                // so 8 is kept. A buffed cost of 0 counts as 0 here rather than unlimited.
                int tempNum = value != 0 ? (int)(num / value) : 0;
                // The first cost seeds the minimum, and each later cost replaces it only when it
                // allows fewer or equal.
                if (tempNum <= ret || i == 0)
                {
                    ret = tempNum;
                }
            }
            // With no cost entries, or with too little of any resource, the count falls to 0 and
            // is then raised to 1.
            ret = ret <= maxNum ? ret : maxNum;
            if (ret <= 0)
                ret = 1;
            return ret;
        }

        /// <summary>
        /// Entry point. It stores the soldier model and looks up the matching barracks or magic
        /// barracks building. _onShowWnd passes both fields to Init, so they must be set before
        /// showWnd. Any other barracks type keeps the previously stored building.
        /// </summary>
        public void OpenWnd(ArmyBuildingModel.RecruitOrCureModel _model)
        {
            currentModel = _model;
            if (currentModel.refData.BarracksType == EnumBarracksType.Barracks)
            {
                currentInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            }
            else if (currentModel.refData.BarracksType == EnumBarracksType.MagicBarracks)
            {
                currentInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks) as ArmyBuildingModel;
            }
            showWnd();
        }

        /// <summary>
        /// Applies city cost buffs to one soldier's base cost: the cost times (1 − percent), minus
        /// a fixed amount.
        /// </summary>
        private float GetPassiveEffectValueFormula(int _num)
        {
            float ret = 0;
            float percentBuffValue = 0;
            float fixedBuffValue = 0;
            // The last decimal digit of the actor id selects which of four buff slots applies. For
            // example, id 10023 uses slot 3. Digits outside 1 to 4 get no buff.
            int type = currentModel.actorRefData.Id % 10;
            // Ranged soldiers read the LR slots and every other attack type reads the SR slots.
            if (currentModel.actorRefData.HeroAttackType == EnumHeroAttackType.Ranged)
            {
                switch (type)
                {
                    case 1:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost1, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost1, BuffValueType.FixedValue);
                        break;
                    case 2:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost2, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost2, BuffValueType.FixedValue);
                        break;
                    case 3:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost3, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost3, BuffValueType.FixedValue);
                        break;
                    case 4:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost4, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.LRSoldierCost4, BuffValueType.FixedValue);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case 1:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost1, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost1, BuffValueType.FixedValue);
                        break;
                    case 2:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost2, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost2, BuffValueType.FixedValue);
                        break;
                    case 3:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost3, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost3, BuffValueType.FixedValue);
                        break;
                    case 4:
                        percentBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost4, BuffValueType.Percent);
                        fixedBuffValue = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.SRSoldierCost4, BuffValueType.FixedValue);
                        break;
                    default:
                        break;
                }
            }
            // For example, 100 with a 0.2 percent buff and a fixed buff of 10 gives 70. A large
            // fixed buff can make the result negative, and callers round or divide it as it is.
            ret = (float)(_num * (1 - percentBuffValue) - fixedBuffValue);
            return ret;
        }
    }
}
