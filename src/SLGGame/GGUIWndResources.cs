/*
 * Shows the player's gold, diamond, wood, stone, iron and grain totals in a window on the addition
 * layer. For wood, stone, iron and grain it also shows a slider of amount over warehouse capacity,
 * and turns the text red once the amount reaches capacity. OpenWnd fills openTypeList before
 * calling showWnd. _onShowWnd then writes every label, shows only the buttons for the listed types
 * (all of them when the list is empty) and registers the currency-update handlers. _onHideWnd
 * clears the list and unregisters those handlers. Button clicks open the bundle-use window for
 * that resource, or the recharge gift window for diamond.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 资源界面
    /// </summary>
    public class GGUIWndResources : SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>
    {
        /// <summary>
        /// 需要显示的资源类型列表
        /// </summary>
        private List<EnumItemType> openTypeList;

        /// <summary>
        /// ctor方法
        /// </summary>
        public GGUIWndResources()
            : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            // Starts empty, and GetShow treats an empty list as "show every resource" until
            // OpenWnd fills it.
            openTypeList = new List<EnumItemType>();
        }

        /// <summary>
        /// 资源数据路径
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GuiMonoResources.assetPath; }
        }

        /// <summary>
        /// 资源对象名称
        /// </summary>
        protected override string _monoObjName
        {
            get { return GuiMonoResources.objName; }
        }

        /// <summary>
        /// 资源核心
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 界面打开之后的事件，界面的实际功能相关实现应该从此点开始
        /// </summary>
        protected override void _onShowWnd()
        {
            // Labels and sliders are filled before the buttons are toggled, so hidden entries
            // still hold current values if they are shown later.
            InitResource();
            SetWndShow();

            // Each warehouse resource and gold has two update messages, both routed to the same
            // refresh method; diamond has one. The handlers ignore the message payload and re-read
            // the total from CurrencyMgr, so either message yields the same display.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, RefreshIron);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, RefreshIron);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, RefreshWood);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, RefreshWood);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, RefreshStone);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, RefreshStone);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, RefreshGrain);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, RefreshGrain);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDiamond);
        }

        /// <summary>
        /// 界面关闭前的事件，逻辑上资源释放等工作应该从此点开始，而不放入onDiscard
        /// </summary>
        protected override void _onHideWnd()
        {
            // Clearing here means a later showWnd that does not go through OpenWnd shows all six
            // resources.
            openTypeList.Clear();

            // Removes the same eleven message/handler pairs registered in _onShowWnd; a pair left
            // registered would keep refreshing this window's labels after it is hidden.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, RefreshIron);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, RefreshIron);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, RefreshWood);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, RefreshWood);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, RefreshStone);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, RefreshStone);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, RefreshGrain);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, RefreshGrain);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDiamond);
        }

        /// <summary>
        /// 界面关掉，再打开的时候会调用
        /// </summary>
        protected override void _onReset()
        {

        }

        /// <summary>
        /// 界面关闭之后的事件，逻辑相关资源释放等工作，不要放在此处，应该放入_onHideWnd
        /// </summary>
        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// 初始化完成，代码绑定可以从此点开始
        /// </summary>
        protected override void _onWndInitDone()
        {
            // With no view component there are no buttons to bind, so every click binding is
            // skipped.
            if (null == wnd)
            {
                return;
            }

#region ==================  绑定操作  ==================


            // Five buttons open the bundle-use window for their resource type; the diamond button
            // opens the recharge gift window instead.
            ALUGUICommon.combineBtnClick(wnd.goldBtn, _onClickGoldBtn);
            ALUGUICommon.combineBtnClick(wnd.diamondBtn, _onClickDiamonBtn);
            ALUGUICommon.combineBtnClick(wnd.woodBtn, _onClickWoodBtn);
            ALUGUICommon.combineBtnClick(wnd.stoneBtn, _onClickStoneBtn);
            ALUGUICommon.combineBtnClick(wnd.ironBtn, _onClickIronBtn);
            ALUGUICommon.combineBtnClick(wnd.grainBtn, _onClickGrainBtn);

#endregion
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitResource()
        {
            // Each label shows the CurrencyMgr total for its type, formatted by
            // StringUtil.UintConversion.
            ALUGUICommon.setLabelTxt(wnd.goldTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold)));
            ALUGUICommon.setLabelTxt(wnd.diamondTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond)));
            ALUGUICommon.setLabelTxt(wnd.woodTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood)));
            ALUGUICommon.setLabelTxt(wnd.stoneTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone)));
            ALUGUICommon.setLabelTxt(wnd.ironTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Iron)));
            ALUGUICommon.setLabelTxt(wnd.grainTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Grain)));

            // Sliders and text colours are only updated when a warehouse building exists;
            // otherwise they keep whatever values they held before.
            var warehouse = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
            if (warehouse != null)
            {
                // Capacity is looked up in BuildingWarehouseTable using the upgrade id built from
                // the warehouse's ref id and current level, so a higher warehouse level can give a
                // different capacity.
                var warehouse_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(warehouse.RefData.Id, warehouse.Level);
                var warehouse_cfg = BuildingWarehouseTable.BuildingWarehousesByKey(warehouse_id);

                // Fill ratio is amount / capacity in float, e.g. 7500 wood with capacity 10000
                // gives 0.75. A capacity of 0 does not throw: float division gives infinity for a
                // positive amount.
                wnd.sliderWood.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) / (float)warehouse_cfg.Capacity;
                wnd.sliderStone.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone) / (float)warehouse_cfg.Capacity;
                wnd.sliderIron.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Iron) / (float)warehouse_cfg.Capacity;
                wnd.sliderGrain.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Grain) / (float)warehouse_cfg.Capacity;

                // Text becomes red (0.98, 0.06, 0.06) once the slider reads 1 or more, e.g. 12000
                // / 10000. The refresh handlers use Color.red instead, so the shade changes
                // slightly after the first update message.
                wnd.woodTxt.color = wnd.sliderWood.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
                wnd.stoneTxt.color = wnd.sliderStone.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
                wnd.ironTxt.color = wnd.sliderIron.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
                wnd.grainTxt.color = wnd.sliderGrain.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
            }
        }

        /// <summary>
        /// 刷新钢铁的资源显示
        /// </summary>
        private void RefreshIron(object _objs)
        {
            // Repeats InitResource's steps for iron alone. The warehouse is looked up again on
            // every message, so the capacity follows the current warehouse level.
            ALUGUICommon.setLabelTxt(wnd.ironTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Iron)));

            var warehouse = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
            if (warehouse != null)
            {
                var warehouse_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(warehouse.RefData.Id, warehouse.Level);
                var warehouse_cfg = BuildingWarehouseTable.BuildingWarehousesByKey(warehouse_id);

                wnd.sliderIron.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Iron) / (float)warehouse_cfg.Capacity;
                // The slider value is read back here, so the colour follows whatever value the
                // slider actually holds.
                wnd.ironTxt.color = wnd.sliderIron.value >= 1f ? Color.red : Color.white;
            }
        }

        /// <summary>
        /// 刷新粮草的资源显示
        /// </summary>
        private void RefreshGrain(object _objs)
        {
            // Grain version of RefreshIron: label first, then slider and colour only if a
            // warehouse exists.
            ALUGUICommon.setLabelTxt(wnd.grainTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Grain)));

            var warehouse = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
            if (warehouse != null)
            {
                var warehouse_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(warehouse.RefData.Id, warehouse.Level);
                var warehouse_cfg = BuildingWarehouseTable.BuildingWarehousesByKey(warehouse_id);

                wnd.sliderGrain.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Grain) / (float)warehouse_cfg.Capacity;
                wnd.grainTxt.color = wnd.sliderGrain.value >= 1f ? Color.red : Color.white;
            }
        }

        /// <summary>
        /// 刷新石材的资源显示
        /// </summary>
        private void RefreshStone(object _objs)
        {
            // Stone version of RefreshIron, with the same warehouse check and capacity lookup.
            ALUGUICommon.setLabelTxt(wnd.stoneTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone)));

            var warehouse = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
            if (warehouse != null)
            {
                var warehouse_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(warehouse.RefData.Id, warehouse.Level);
                var warehouse_cfg = BuildingWarehouseTable.BuildingWarehousesByKey(warehouse_id);

                wnd.sliderStone.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Stone) / (float)warehouse_cfg.Capacity;
                wnd.stoneTxt.color = wnd.sliderStone.value >= 1f ? Color.red : Color.white;
            }
        }

        /// <summary>
        /// 刷新木材的资源显示
        /// </summary>
        private void RefreshWood(object _objs)
        {
            // Wood version of RefreshIron, with the same warehouse check and capacity lookup.
            ALUGUICommon.setLabelTxt(wnd.woodTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood)));

            var warehouse = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
            if (warehouse != null)
            {
                var warehouse_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(warehouse.RefData.Id, warehouse.Level);
                var warehouse_cfg = BuildingWarehouseTable.BuildingWarehousesByKey(warehouse_id);

                wnd.sliderWood.value = (float)Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) / (float)warehouse_cfg.Capacity;
                wnd.woodTxt.color = wnd.sliderWood.value >= 1f ? Color.red : Color.white;
            }
        }

        /// <summary>
        /// 刷新金币资源显示
        /// </summary>
        private void RefreshGold(object _objs)
        {
            // Gold and diamond have no warehouse capacity, so only their text is refreshed.
            ALUGUICommon.setLabelTxt(wnd.goldTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold)));
        }

        /// <summary>
        /// 刷新钻石的资源显示
        /// </summary>
        private void RefreshDiamond(object _objs)
        {
            ALUGUICommon.setLabelTxt(wnd.diamondTxt, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond)));
        }

        /// <summary>
        /// The clicked object is ignored; each handler only chooses which window to open.
        /// </summary>
        private void _onClickGoldBtn(GameObject obj)
        {
            GUIWndResBundleUse.instance.OpenWindow(EnumItemType.Gold);
        }

        private void _onClickDiamonBtn(GameObject obj)
        {
            // Opens the recharge gift window with a null argument.
            GuiWndRechargeGift.instance.showWnd(null);
        }

        private void _onClickWoodBtn(GameObject obj)
        {
            GUIWndResBundleUse.instance.OpenWindow(EnumItemType.Wood);
        }

        private void _onClickStoneBtn(GameObject obj)
        {
            GUIWndResBundleUse.instance.OpenWindow(EnumItemType.Stone);
        }

        private void _onClickIronBtn(GameObject obj)
        {
            GUIWndResBundleUse.instance.OpenWindow(EnumItemType.Iron);
        }

        private void _onClickGrainBtn(GameObject obj)
        {
            GUIWndResBundleUse.instance.OpenWindow(EnumItemType.Grain);
        }

        /// <summary>
        /// 需要显示的资源列表
        /// </summary>
        public void OpenWnd(params EnumItemType[] _typeList)
        {
            // Clearing first makes each call replace the previous selection rather than add to it.
            // Calling OpenWnd() with no arguments leaves the list empty, so every resource is
            // shown. Duplicate types are harmless because GetShow only checks Contains.
            openTypeList.Clear();

            openTypeList.AddRange(_typeList);

            showWnd();
        }

        /// <summary>
        /// 根据资源类型显示相应的UI
        /// </summary>
        private void SetWndShow()
        {
            // Example: after OpenWnd(Gold, Wood), only the gold and wood buttons stay active and
            // the other four are hidden.
            ALUGUICommon.setGameObjEnable(wnd.diamondBtn, GetShow(EnumItemType.Diamond));
            ALUGUICommon.setGameObjEnable(wnd.goldBtn, GetShow(EnumItemType.Gold));

            ALUGUICommon.setGameObjEnable(wnd.woodBtn, GetShow(EnumItemType.Wood));
            ALUGUICommon.setGameObjEnable(wnd.stoneBtn, GetShow(EnumItemType.Stone));
            ALUGUICommon.setGameObjEnable(wnd.ironBtn, GetShow(EnumItemType.Iron));
            ALUGUICommon.setGameObjEnable(wnd.grainBtn, GetShow(EnumItemType.Grain));
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        private bool GetShow(EnumItemType _type)
        {
            // An empty list means no filter, so every type is shown.
            if (openTypeList.Count == 0)
            {
                return true;
            }
            return openTypeList.Contains(_type);
        }

        /// <summary>
        /// 界面组件的Tween
        /// </summary>
        public void PlayTween(bool _show)
        {
            // Both branches play the same legacy Animation clip. Showing runs it forward from time
            // 0.
            if (_show)
            {
                wnd.aniWnd["Win_GeneralBanner_01"].speed = 1;
                wnd.aniWnd["Win_GeneralBanner_01"].time = 0;
                wnd.aniWnd.Play("Win_GeneralBanner_01");
            }
            else
            {
                // Hiding sets speed -1 and starts at the clip's length, so the clip plays
                // backwards to its start and undoes the show tween.
                wnd.aniWnd["Win_GeneralBanner_01"].speed = -1;
                wnd.aniWnd["Win_GeneralBanner_01"].time = wnd.aniWnd["Win_GeneralBanner_01"].length;
                wnd.aniWnd.Play("Win_GeneralBanner_01");
            }
        }
    }
}
