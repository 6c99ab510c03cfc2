/*
 * Drives the prosperity window: it reads the current and maximum prosperity from ProsperityModel
 * and the fire flag from MainCityModel, and shows them as labels, a progress bar, bonus
 * percentages and a diamond price to restore prosperity to full. InitWnd opens the window, fills
 * the fixed parts and stores the bonus percentage in currentPer, which RefurbishInfo later uses.
 * While the window is shown, a once-per-second timer message and a city-fire message refresh it,
 * using the isUpdate flag to decide when a refresh is needed. The buy button checks the stored
 * price against the diamond balance, asks for confirmation and then sends the restore request to
 * the server.
 */
using GarvaFen;
using UnityEngine;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIWndProsperity : SLGBasicUIWnd<GUIWndProsperity, GUIMonoProsperity>
    {
        public GUIWndProsperity() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoProsperity.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoProsperity.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Each button is bound once, when the window's objects exist; if wnd is missing, the
            // early return leaves all four unbound.
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.perBtn, _onClickPerBtn);
            ALUGUICommon.combineBtnClick(wnd.perCloseBtn, _onClickPerCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.buyBtn, _onClickBuyBtn);
        }

        protected override void _onShowWnd()
        {
            // Both handlers are added on show and removed on hide, so ticks and fire updates reach
            // this window only while it is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK, _cityFireCallback);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK,_cityFireCallback);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        public void InitWnd()
        {
            showWnd();
            // A maximum of zero or less is replaced by 1 here and in the other handlers, so the
            // ratio and slider divisions below never divide by zero.
            float prosperity = (float)Singleton<ProsperityModel>.instance.CurrentProsperity;
            int maxProsperity = Singleton<ProsperityModel>.instance.MaxProsperity > 0 ? Singleton<ProsperityModel>.instance.MaxProsperity : 1;
            ALUGUICommon.setLabelTxt(wnd.recoverySpeedTxt, 60);
            // The countdown is shown only while prosperity can regrow, meaning it is below the
            // maximum and the city is not on fire.
            ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo, prosperity < maxProsperity && !Singleton<MainCityModel>.instance.Fire);
            ALUGUICommon.setLabelTxt(wnd.recoveryTimeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)Singleton<ProsperityModel>.instance.ReversionTime, false));
            ALUGUICommon.setGameObjEnable(wnd.fireTipGo, Singleton<MainCityModel>.instance.Fire);          
            // The bonus tier comes from the maximum, not the current value; currentPer is kept in
            // a field because RefurbishInfo needs it on every tick.
            int index = Singleton<ProsperityModel>.instance.GetRefIndex(maxProsperity);
            int target = (int)Singleton<ProsperityModel>.instance.GetProsperityLimitByIndex(index);
            currentPer = (int)Singleton<ProsperityModel>.instance.GetCurrentPer(index);
            ALUGUICommon.setLabelTxt(wnd.targetTxt, target);
            ALUGUICommon.setLabelTxt(wnd.targetPerTxt, StringUtil.StringBuild("+", currentPer, "%"));
            // Tip labels beyond the table length keep whatever text they had; each filled tip
            // shows a limit and its bonus divided by 100.
            for (int i = 0; i < wnd.tipsTxt.Count;i++)
            {
                if(i<GeneralTable.Instance.ProsperityLimitListLength)
                {
                    ALUGUICommon.setLabelTxt(wnd.tipsTxt[i], SLGLanguageSqlite.instance.getLanguage("ProsperityLimitBonus", GeneralTable.Instance.ProsperityLimitList(i), GeneralTable.Instance.ProsperityLimitBonusList(i) / 100));
                }
            }
            RefurbishInfo();
        }

        /// <summary>
        /// Recomputes every value that changes as prosperity grows: missing amount, loss
        /// percentage, price, bar fill and the two bonus labels.
        /// </summary>
        private void RefurbishInfo()
        {
            float prosperity = (float)Singleton<ProsperityModel>.instance.CurrentProsperity;
            int maxProsperity = Singleton<ProsperityModel>.instance.MaxProsperity > 0 ? Singleton<ProsperityModel>.instance.MaxProsperity : 1;
            int lostProsperity = maxProsperity - (int)prosperity;

            // The loss lookup takes the fill ratio scaled by 10000; for example, 500 of 1000
            // passes 5000.
            float lost = Singleton<ProsperityModel>.instance.GetLosePer(prosperity / maxProsperity * 10000);

            // The price grows with the missing prosperity and is rounded up; for example, 250
            // missing with a cost factor of 0.5 gives 125, plus the extinguishing cost if the city
            // is burning.
            currentCostGold = Mathf.CeilToInt((maxProsperity - prosperity) * GeneralTable.Instance.ProsperityCostFix);

            if (Singleton<MainCityModel>.instance.Fire)
            {
                 currentCostGold = currentCostGold + GeneralTable.Instance.FireExtinguishingNeedDiamonds;
            }

            ALUGUICommon.setLabelTxt(wnd.recoveryDiamodTxt, currentCostGold);
            ALUGUICommon.setGameObjEnable(wnd.costDiamondGo, (currentCostGold > 0));

            ALUGUICommon.setLabelTxt(wnd.prosperityTxt, StringUtil.StringBuild((int)prosperity, "/", maxProsperity));
            wnd.progressSlider.value = (prosperity / maxProsperity);
            ALUGUICommon.setGameObjEnable(wnd.buyBtn, prosperity < maxProsperity);

            // The net bonus is the tier bonus minus the loss; for example, currentPer 20 and lost
            // 30 give per -10, so the total label shows 90% in green and the change label shows
            // -10% in red.
            float per = currentPer - lost;
            string currentPerSign = (100 + per) < 0 ? "-" : "+";
            string currentScalePerSign = per < 0 ? "-" : "+";
            Color currentColor = (100 + per) < 0 ? DmConstant.DmColorRed : DmConstant.DmColorGreen;
            Color scaleColor = per < 0 ? DmConstant.DmColorRed : DmConstant.DmColorGreen;

            ALUGUICommon.setUIObjColor(wnd.currentPerTxt, currentColor);
            ALUGUICommon.setUIObjColor(wnd.scalePerTxt, scaleColor);
            ALUGUICommon.setLabelTxt(wnd.currentPerTxt, StringUtil.StringBuild(currentPerSign, (100 + per), "%"));
            ALUGUICommon.setLabelTxt(wnd.scalePerTxt, StringUtil.StringBuild(currentScalePerSign, Mathf.Abs(per), "%"));
            ALUGUICommon.setLabelTxt(wnd.loseTxt, lostProsperity);
            ALUGUICommon.setLabelTxt(wnd.losePerTxt, StringUtil.StringBuild("-", lost, "%"));
        }

        /// <summary>
        /// Runs every second while the window is shown. During recovery it refreshes on every tick
        /// and sets isUpdate; once recovery stops, it refreshes one last time, clears isUpdate and
        /// then ignores ticks until recovery starts again or a fire update sets the flag.
        /// </summary>
        private void _update(object _objs)
        {
            if (Singleton<ProsperityModel>.instance.CurrentProsperity < Singleton<ProsperityModel>.instance.MaxProsperity && !Singleton<MainCityModel>.instance.Fire)
            {
                isUpdate = true;
                ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo);
                ALUGUICommon.setLabelTxt(wnd.recoveryTimeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)Singleton<ProsperityModel>.instance.ReversionTime, false));
                RefurbishInfo();
            }
            else
            {
                if(!isUpdate)
                {
                    return;
                }
                isUpdate = false;
                ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo, false);
                RefurbishInfo();
            }
        }

        /// <summary>
        /// Only the two fire-dependent objects are toggled here; setting isUpdate makes the next
        /// tick call RefurbishInfo, so the price picks up or drops the extinguishing cost.
        /// </summary>
        private void _cityFireCallback(object _obj)
        {
            int maxProsperity = Singleton<ProsperityModel>.instance.MaxProsperity > 0 ? Singleton<ProsperityModel>.instance.MaxProsperity : 1;
            ALUGUICommon.setGameObjEnable(wnd.recoveryTimeGo, Singleton<ProsperityModel>.instance.CurrentProsperity < maxProsperity && !Singleton<MainCityModel>.instance.Fire);
            ALUGUICommon.setGameObjEnable(wnd.fireTipGo, Singleton<MainCityModel>.instance.Fire);

            isUpdate = true;
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickPerBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.perSubWndGo);
        }

        private void _onClickPerCloseBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjDisable(wnd.perSubWndGo);
        }

        /// <summary>
        /// Uses the price from the last RefurbishInfo. A full bar shows a tip, enough diamonds
        /// opens a confirmation whose text depends on the fire state, and a short balance leaves
        /// the click with no effect.
        /// </summary>
        private void _onClickBuyBtn(GameObject _go)
        {
            if (Singleton<ProsperityModel>.instance.CurrentProsperity >= Singleton<ProsperityModel>.instance.MaxProsperity)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TipProsperityMax"));
                return;
            }
            else if(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) >= currentCostGold)
            {
                string content = string.Empty;
                if (Singleton<MainCityModel>.instance.Fire)
                {
                    content = SLGLanguageSqlite.instance.getLanguage("FireExtinguishingTips1", currentCostGold);
                }
                else
                {
                    content = SLGLanguageSqlite.instance.getLanguage("ConfirmDiamondCost", currentCostGold);
                }

                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, ()=> 
                {
                    // Runs only when the confirmation is accepted; the client sends the restore
                    // request and does not change any values itself.
                    WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_001_RestoreProsperity());
                }, null, true);
            }
        }
    }
}
