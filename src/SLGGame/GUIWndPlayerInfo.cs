/*
 * Drives the player info bar: level, ID, VIP level, power, gold, diamond, an experience bar, and
 * three capped resources (energy, war token, hunt token) shown as "current / limit". Each limit is
 * a VIP table base value passed through the main city passive effect formula, so vipData is cached
 * on show and replaced on VIP level-up. Message handlers are registered on show and removed on
 * hide, and each redraws only the labels it owns. A recovery tip for one capped resource shows the
 * time until the next point and until the cap. It counts both down on each TimerInSecond message
 * until the resource fills or a screen click closes the tip.
 */
using GarvaFen;
using DG.Tweening;
using UnityEngine;
using SLGGame.RefData;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    public partial class GUIWndPlayerInfo : _ATALBasicUISubWnd<GUIMonoPlayerInfo>
    {
        /// <summary>
        /// Hooks the energy tip's screen-click processor so a click reported by it runs
        /// GoEnergyTipCallBack, which hides the tip and stops all three countdowns.
        /// </summary>
        public GUIWndPlayerInfo(GUIMonoPlayerInfo _wnd) : base(_wnd)
        {
            goTipActionProcessor = wnd.goEnergyTip.GetComponent<ScreenClickActionProcessor>();
            goTipActionProcessor.SetCallBack(GoEnergyTipCallBack);
        }

        /// <summary>
        /// Runs once after the window is built. It binds the five buttons and caches the heartbeat
        /// components that RefreshDiamond and RefreshGold pulse. It also loads the six localized
        /// patterns that InitTip and the countdowns pass to string.Format, with the H:M:S time as
        /// the first argument.
        /// </summary>
        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnVip, BtnVipOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnEnergy, BtnEnergyOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnAP, BtnAPOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnHuntToken, BtnHuntTokenOnClick);
            ALUGUICommon.combineBtnClick(wnd.addDiamondBtn, addDiamondBtnOnClick);

            diamondHeart = wnd.txtDiamond.GetComponent<HeartBeatScale>();
            goldHeart = wnd.txtGold.GetComponent<HeartBeatScale>();

            RecoverWarTokenOneKey = SLGLanguageSqlite.instance.GetLanguage("RecoverWarTokenOne");
            RecoverWarTokenAllKey = SLGLanguageSqlite.instance.GetLanguage("RecoverWarTokenAll");
            RecoverEnergyOneKey = SLGLanguageSqlite.instance.GetLanguage("RecoverEnergyOne");
            RecoverEnergyTokeAllKey = SLGLanguageSqlite.instance.GetLanguage("RecoverEnergyTokeAll");
            RecoverHuntTokenOneKey = SLGLanguageSqlite.instance.GetLanguage("RecoverHuntTokenOne");
            RecoverHuntTokenAllKey = SLGLanguageSqlite.instance.GetLanguage("RecoverHuntTokenAll");
        }

        /// <summary>
        /// Handlers are registered before InitPlayerInfo fills the labels, so the bar starts from
        /// current values and the messages then keep it in step. Both gold message types route to
        /// the same RefreshGold.
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WarToken, RefreshWarToken);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, RefreshEnergy);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_HuntToken, RefreshHuntToken);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDiamond);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, UpdatePlayerVIPLevelUp);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_RECOVERSTATE_CALLBACK, UpdateRecoverStateUp);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_LEVELUP, UpdatePlayerLevelUp);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_POWER, UpdatePlayerPower);

            InitPlayerInfo();
        }

        /// <summary>
        /// Undoes every registration from _onShowWnd. The three TimerInSecond handlers are removed
        /// here too, because InitTip registers them and a countdown may still be running when the
        /// window hides.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WarToken, RefreshWarToken);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, RefreshEnergy);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_HuntToken, RefreshHuntToken);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDiamond);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, UpdatePlayerVIPLevelUp);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_RECOVERSTATE_CALLBACK, UpdateRecoverStateUp);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_LEVELUP, UpdatePlayerLevelUp);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_POWER, UpdatePlayerPower);

            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownWarToken);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownEnergy);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownHuntToken);
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onReset()
        {
        }

        /// <summary>
        /// Loads vipData first because every resource limit below is computed from it, and the
        /// refresh handlers reuse this cached row until UpdatePlayerVIPLevelUp replaces it. Each
        /// limit is the VIP base value run through GetPassiveEffectValueFormula and truncated to
        /// int. Gold and diamond go through StringUtil.UintConversion instead of being shown raw.
        /// The recovery tip starts hidden.
        /// </summary>
        private void InitPlayerInfo()     //玩家信息初始化
        {
            // 基础信息
            vipData = VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
            // ----------------------- Tip --------------------------
            ALUGUICommon.setGameObjEnable(wnd.goEnergyTip, false);

            // 等级
            ALUGUICommon.setLabelTxt(wnd.txtPlayerLevel, Singleton<CharacterMgr>.instance.PlayerLevel);
            // UID
            ALUGUICommon.setLabelTxt(wnd.txtPlayerUID, Singleton<CharacterMgr>.instance.PlayerId);
            // VIP
            ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild(new object[]
            {
                "Vip ", Singleton<CharacterMgr>.instance.VipLevel
            }));
            // 战力
            ALUGUICommon.setLabelTxt(wnd.txtPower, Singleton<CharacterMgr>.instance.Power);

            // ----------------------- 资源 --------------------------
            // 体力
            ALUGUICommon.setLabelTxt(wnd.txtEnergy, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit)
            }));

            // 行动力
            ALUGUICommon.setLabelTxt(wnd.txtAP, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit, vipData.VipWarTokenLimit)
            }));

            // 狩猎令
            ALUGUICommon.setLabelTxt(wnd.txtHuntToken, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit)
            }));
            
            // 金币
            ALUGUICommon.setLabelTxt(wnd.txtGold, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Gold)));
            // 钻石
            ALUGUICommon.setLabelTxt(wnd.txtDiamond, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Diamond)));

            // ----------------- 玩家等级经验 ---------------
            playerData = PlayerExpTable.PlayerExpsByKey(Singleton<CharacterMgr>.instance.PlayerLevel);
            // If the table row for this level has an Exp of 0, the bar is drawn full instead of
            // dividing by zero.
            if (playerData.Exp == 0)
            {
                wnd.sldPlayerExp.value = 1;
            }
            else
            {
                // The float cast avoids integer division. For example, 250 exp against a
                // requirement of 1000 gives a bar value of 0.25.
                wnd.sldPlayerExp.value = (float)Singleton<CharacterMgr>.instance.PlayerExp / playerData.Exp;
            }
        }

        /// <summary>
        /// Fills the recovery tip for one resource: the name and description come from the item
        /// table, then either the "full" text or two countdowns. Only Energy, WarToken and
        /// HuntToken have branches; any other type sets only the name and description. Each branch
        /// that is not full (re)starts its own per-second countdown, and the countdowns call back
        /// into this method when their resource fills.
        /// </summary>
        private void InitTip(EnumItemType _type)     //构造回复提示处理
        {
            // 物品ID
            int itemId = Singleton<ItemMgr>.instance.GetItemID(_type);
            // 数据获取
            Item itemData = ItemTable.ItemsByKey(itemId);

            // 名称和描述
            ALUGUICommon.setLabelTxt(wnd.txtTipName, SLGLanguageSqlite.instance.GetLanguage(itemData.NameKey));
            ALUGUICommon.setLabelTxt(wnd.txtTipDes, SLGLanguageSqlite.instance.GetLanguage(itemData.Des));

            // Each of the three branches follows the same steps, using its own limit, time source,
            // recovery interval and format patterns.
            if (_type == EnumItemType.Energy)       // 体力
            {
                // Full means the current amount is at or above the computed limit. When full,
                // txtFull is shown alone; otherwise the next and all labels are shown and txtFull
                // is hidden.
                bool isFull = CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy) >= (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit);
                // 文字显示控制
                ALUGUICommon.setGameObjEnable(wnd.txtFull, isFull);
                ALUGUICommon.setGameObjEnable(wnd.txtNext, !isFull);
                ALUGUICommon.setGameObjEnable(wnd.txtAll, !isFull);

                if (isFull)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtFull, SLGLanguageSqlite.instance.GetLanguage("FullEnergy"));
                }
                else
                {
                    // 倒计时
                    energyOneTime = CurrencyMgr.instance.GetEnergySecondTime();

                    // 计时计算
                    int num = Mathf.Clamp((int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit,vipData.VipEnergyLimit)
                                          - CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy) - 1, 0, int.MaxValue);
                    // The total is the seconds left for the next point, plus one whole recovery
                    // interval for each further point still missing. Example: limit 100, energy
                    // 97, 120 s to the next point, interval 300 gives num = 100-97-1 = 2 and a
                    // total of 120+300*2 = 720 s. The clamp stops num from going below 0.
                    energyAllTime = energyOneTime + (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyRecoverInterval, GeneralTable.Instance.EnergyRecoverInterval) * num;
                    // 文字显示
                    ALUGUICommon.setLabelTxt(wnd.txtNext, string.Format(RecoverEnergyOneKey, TimeUtil.ConvertSecondsToFormatStringHMS(energyOneTime)));
                    ALUGUICommon.setLabelTxt(wnd.txtAll, string.Format(RecoverEnergyTokeAllKey, TimeUtil.ConvertSecondsToFormatStringHMS(energyAllTime)));
                    // 倒计时
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownEnergy);
                    // Removing the handler before adding it means reopening the tip restarts a
                    // single CountDownEnergy callback instead of adding another one beside it.
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownEnergy);
                }
            }
            else if (_type == EnumItemType.WarToken)     // 行动力
            {
                // Same full test as the energy branch, using the war token limit.
                bool isFull = CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken) >= (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit, vipData.VipWarTokenLimit);
                // 文字显示控制
                ALUGUICommon.setGameObjEnable(wnd.txtFull, isFull);
                ALUGUICommon.setGameObjEnable(wnd.txtNext, !isFull);
                ALUGUICommon.setGameObjEnable(wnd.txtAll, !isFull);

                if (isFull)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtFull, SLGLanguageSqlite.instance.GetLanguage("FullWarToken"));
                }
                else
                {
                    // 倒计时
                    warTokenOneTime = CurrencyMgr.instance.GetWarTokenTime();

                    // 计时计算
                    int num = Mathf.Clamp((int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit, vipData.VipWarTokenLimit)
                                          - CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken) - 1, 0, int.MaxValue);
                    // Same total rule as for energy. Example: limit 50, holding 48, 60 s to the
                    // next point, interval 600 gives num = 1 and a total of 660 s.
                    warTokenAllTime = warTokenOneTime + (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenRecoverInterval, GeneralTable.Instance.WarTokenRecoverInterval) * num;
                    // 文字显示
                    ALUGUICommon.setLabelTxt(wnd.txtNext, string.Format(RecoverWarTokenOneKey, TimeUtil.ConvertSecondsToFormatStringHMS(warTokenOneTime)));
                    ALUGUICommon.setLabelTxt(wnd.txtAll, string.Format(RecoverWarTokenAllKey, TimeUtil.ConvertSecondsToFormatStringHMS(warTokenAllTime)));
                    // 倒计时
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownWarToken);
                    // Unregisters and re-registers, as the energy branch does, so only one war
                    // token countdown runs.
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownWarToken);
                }
            }
            else if (_type == EnumItemType.HuntToken)     // 狩猎令
            {
                // Same full test, using the hunt token limit.
                bool isFull = CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken) >= (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit);
                // 文字显示控制
                ALUGUICommon.setGameObjEnable(wnd.txtFull, isFull);
                ALUGUICommon.setGameObjEnable(wnd.txtNext, !isFull);
                ALUGUICommon.setGameObjEnable(wnd.txtAll, !isFull);

                if (isFull)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtFull, SLGLanguageSqlite.instance.GetLanguage("FullHuntToken"));
                }
                else
                {
                    // 倒计时
                    huntTokenOneTime = CurrencyMgr.instance.GetHuntTokenTime();

                    // 计时计算
                    int num = Mathf.Clamp((int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit)
                                          - CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken) - 1, 0, int.MaxValue);
                    // Same total rule: the time to the next point plus one interval for each
                    // missing point beyond it.
                    huntTokenAllTime = huntTokenOneTime + (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenRecoverInterval, GeneralTable.Instance.HuntTokenRecoverInterval) * num;
                    // 文字显示
                    ALUGUICommon.setLabelTxt(wnd.txtNext, string.Format(RecoverHuntTokenOneKey, TimeUtil.ConvertSecondsToFormatStringHMS(huntTokenOneTime)));
                    ALUGUICommon.setLabelTxt(wnd.txtAll, string.Format(RecoverHuntTokenAllKey, TimeUtil.ConvertSecondsToFormatStringHMS(huntTokenAllTime)));
                    // 倒计时
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownHuntToken);
                    // Keeps a single hunt token countdown registered.
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownHuntToken);
                }
            }
        }

        /// <summary>
        /// Runs on each TimerInSecond message while the energy tip is active. When the next-point
        /// counter has reached 0, it either stops at the cap or starts a fresh interval. It then
        /// takes one second off both counters and redraws the two labels.
        /// </summary>
        private void CountDownEnergy(object _objs)      //体力倒计时
        {
            // The counter is checked before it is decremented, so a wait that has run out is
            // handled here instead of being counted below zero.
            if (energyOneTime == 0)
            {
                bool isFull = CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy) >= (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit);
                // At the cap, the timer is dropped and InitTip redraws the tip in its full state.
                // The return skips the decrement and the label update.
                if (isFull)
                {
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownEnergy);
                    InitTip(EnumItemType.Energy);
                    return;
                }

                // Not full yet, so a new wait of one whole interval begins. With an interval of
                // 300, the tick that sees 0 sets 300 and then shows 299.
                energyOneTime = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyRecoverInterval, GeneralTable.Instance.EnergyRecoverInterval);
            }


            // 倒计时
            --energyOneTime;
            // The total is never recomputed here; it keeps counting down from the value InitTip
            // derived.
            --energyAllTime;

            ALUGUICommon.setLabelTxt(wnd.txtNext, string.Format(RecoverEnergyOneKey, TimeUtil.ConvertSecondsToFormatStringHMS(energyOneTime)));
            ALUGUICommon.setLabelTxt(wnd.txtAll, string.Format(RecoverEnergyTokeAllKey, TimeUtil.ConvertSecondsToFormatStringHMS(energyAllTime)));
        }

        /// <summary>
        /// Same per-second logic as CountDownEnergy, using the war token counters, limit and
        /// interval.
        /// </summary>
        private void CountDownWarToken(object _objs)     //行动力倒计时
        {
            if (warTokenOneTime == 0)
            {
                bool isFull = CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken) >= (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit,vipData.VipWarTokenLimit);
                // At the war token cap, the countdown stops and the tip switches to its full text.
                if (isFull)
                {
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownWarToken);
                    InitTip(EnumItemType.WarToken);
                    return;
                }

                // Restarts the next-point wait at one full war token interval before this tick's
                // decrement.
                warTokenOneTime = (int) MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenRecoverInterval, GeneralTable.Instance.WarTokenRecoverInterval);
            }

            // 倒计时
            --warTokenOneTime;
            // The war token total only counts down and is not rebuilt when a point arrives.
            --warTokenAllTime;

            ALUGUICommon.setLabelTxt(wnd.txtNext, string.Format(RecoverWarTokenOneKey, TimeUtil.ConvertSecondsToFormatStringHMS(warTokenOneTime)));
            ALUGUICommon.setLabelTxt(wnd.txtAll, string.Format(RecoverWarTokenAllKey, TimeUtil.ConvertSecondsToFormatStringHMS(warTokenAllTime)));
        }

        /// <summary>
        /// Same per-second logic as CountDownEnergy, using the hunt token counters, limit and
        /// interval.
        /// </summary>
        private void CountDownHuntToken(object _objs)     //狩猎令倒计时
        {
            if (huntTokenOneTime == 0)
            {
                bool isFull = CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken) >= (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit);
                // At the hunt token cap, the countdown stops and InitTip shows the full text.
                if (isFull)
                {
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownHuntToken);
                    InitTip(EnumItemType.HuntToken);
                    return;
                }

                // Restarts the next-point wait at one full hunt token interval.
                huntTokenOneTime = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenRecoverInterval, GeneralTable.Instance.HuntTokenRecoverInterval);
            }

            // 倒计时
            --huntTokenOneTime;
            --huntTokenAllTime;

            ALUGUICommon.setLabelTxt(wnd.txtNext, string.Format(RecoverHuntTokenOneKey, TimeUtil.ConvertSecondsToFormatStringHMS(huntTokenOneTime)));
            ALUGUICommon.setLabelTxt(wnd.txtAll, string.Format(RecoverHuntTokenAllKey, TimeUtil.ConvertSecondsToFormatStringHMS(huntTokenAllTime)));
        }

        /// <summary>
        /// Redraws the level label and the experience bar. The new level's row replaces playerData,
        /// so the same zero-Exp guard as in InitPlayerInfo is needed.
        /// </summary>
        private void UpdatePlayerLevelUp(object _objs)      //玩家等级提升
        {
            ALUGUICommon.setLabelTxt(wnd.txtPlayerLevel, Singleton<CharacterMgr>.instance.PlayerLevel);

            // 刷新等级经验条
            playerData = PlayerExpTable.PlayerExpsByKey(Singleton<CharacterMgr>.instance.PlayerLevel);
            // A requirement of 0 for the new level shows a full bar.
            if (playerData.Exp == 0)
            {
                wnd.sldPlayerExp.value = 1;
            }
            else
            {
                // Current exp divided by the new level's requirement, computed as a float.
                wnd.sldPlayerExp.value = (float)Singleton<CharacterMgr>.instance.PlayerExp / playerData.Exp;
            }
        }

        /// <summary>
        /// Replaces the cached vipData first, because the limits drawn here and the ones InitTip
        /// and the countdowns compute later are all read from it. Then it redraws the VIP label and
        /// the three "current / limit" labels.
        /// </summary>
        private void UpdatePlayerVIPLevelUp(object _objs)      //玩家VIP等级提升
        {
            vipData = VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);

            // The VIP label is "Vip " followed by the level, for example "Vip 3".
            ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild(new object[]
            {
                "Vip ", Singleton<CharacterMgr>.instance.VipLevel
            }));

            // 玩家资源刷新 更新上限
            ALUGUICommon.setLabelTxt(wnd.txtEnergy, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit)
            }));

            // 行动力
            ALUGUICommon.setLabelTxt(wnd.txtAP, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit,vipData.VipWarTokenLimit)
            }));

            // 狩猎令
            ALUGUICommon.setLabelTxt(wnd.txtHuntToken, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit)
            }));
        }

        /// <summary>
        /// Redraws only the power label with the current value.
        /// </summary>
        private void UpdatePlayerPower(object _objs)      //玩家战力更新
        {
            ALUGUICommon.setLabelTxt(wnd.txtPower, Singleton<CharacterMgr>.instance.Power);
        }

        /// <summary>
        /// Redraws the three "current / limit" labels without reloading vipData. A change in
        /// passive effects reaches the limits through GetPassiveEffectValueFormula.
        /// </summary>
        private void UpdateRecoverStateUp(object _objs)      //更新恢复状态提升
        {
            // 玩家资源刷新 更新上限
            ALUGUICommon.setLabelTxt(wnd.txtEnergy, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit)
            }));

            // 行动力
            ALUGUICommon.setLabelTxt(wnd.txtAP, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit,vipData.VipWarTokenLimit)
            }));

            // 狩猎令
            ALUGUICommon.setLabelTxt(wnd.txtHuntToken, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit)
            }));
        }

        /// <summary>
        /// Redraws only the war token label, recomputing its limit from the cached vipData.
        /// </summary>
        private void RefreshWarToken(object _objs)      //刷新行动力数量显示
        {
            ALUGUICommon.setLabelTxt(wnd.txtAP, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit, vipData.VipWarTokenLimit)
            }));
        }

        /// <summary>
        /// Redraws only the energy label, using the same limit computation as InitPlayerInfo.
        /// </summary>
        private void RefreshEnergy(object _objs)      //刷新体力数量显示
        {
            ALUGUICommon.setLabelTxt(wnd.txtEnergy, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit)
            }));
        }

        /// <summary>
        /// Redraws only the hunt token label, using the same limit computation as InitPlayerInfo.
        /// </summary>
        private void RefreshHuntToken(object _objs)      //刷新狩猎令数量显示
        {
            ALUGUICommon.setLabelTxt(wnd.txtHuntToken, StringUtil.StringBuild(new object[]
            {
                CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken), " / ", (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit)
            }));
        }

        /// <summary>
        /// Redraws the diamond amount through StringUtil.UintConversion, then pulses the label
        /// using the heartbeat cached in _onWndInitDone.
        /// </summary>
        private void RefreshDiamond(object _objs)      //刷新钻石数量显示
        {
            ALUGUICommon.setLabelTxt(wnd.txtDiamond, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Diamond)));
            // The heartbeat plays on every diamond update message, even if the shown amount did
            // not change.
            diamondHeart.Trigger(1.3f, 0.2f);
        }

        /// <summary>
        /// Reached from both gold message types. Redraws the formatted gold amount and pulses its
        /// label.
        /// </summary>
        private void RefreshGold(object _objs)      //刷新金币数量显示
        {
            ALUGUICommon.setLabelTxt(wnd.txtGold, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Gold)));
            goldHeart.Trigger(1.3f, 0.2f);
        }

        /// <summary>
        /// Opens the VIP window without arguments.
        /// </summary>
        private void BtnVipOnClick(GameObject _go)      //VIP按钮点击
        {
            GUIWndVip.instance.showWnd(null);
        }

        /// <summary>
        /// Builds the energy tip contents and starts its countdown, then opens the item-use window
        /// for energy.
        /// </summary>
        private void BtnEnergyOnClick(GameObject _go)        //体力按钮点击
        {
            InitTip(EnumItemType.Energy);
            GUIWndItemUse.instance.OpenWindow(EnumItemType.Energy);
        }

        /// <summary>
        /// Opens the item-use window for war tokens. The recovery tip is not prepared on this path.
        /// </summary>
        private void BtnAPOnClick(GameObject _go)      //行动力按钮点击
        {
            GUIWndItemUse.instance.OpenWindow(EnumItemType.WarToken);
        }

        /// <summary>
        /// Opens the item-use window for hunt tokens. The recovery tip is not prepared on this
        /// path.
        /// </summary>
        private void BtnHuntTokenOnClick(GameObject _go)      //狩猎令点击
        {
            GUIWndItemUse.instance.OpenWindow(EnumItemType.HuntToken);
        }

        /// <summary>
        /// Opens the recharge gift window without arguments.
        /// </summary>
        private void addDiamondBtnOnClick(GameObject _go)
        {
            GuiWndRechargeGift.instance.showWnd(null);
        }

        /// <summary>
        /// Hides the tip and stops all three countdowns, whichever resource the tip was showing, so
        /// no per-second handler keeps writing to the hidden labels.
        /// </summary>
        private void GoEnergyTipCallBack()  //屏幕点击关闭提示
        {
            ALUGUICommon.setGameObjEnable(wnd.goEnergyTip, false);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownWarToken);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownEnergy);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownHuntToken);
        }
    }
}
