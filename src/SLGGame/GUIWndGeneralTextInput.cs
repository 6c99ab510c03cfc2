/*
 * Runs one shared text-entry window for choosing a role name, a guild name or a guild code,
 * switched by createType. OpenGeneralInput stores the type and an optional close callback, then
 * shows the window. On show, SetWndContext sets the length limits, labels and cost display, and
 * role names get a random suggestion. Each edit is checked locally: pattern, length, edge spaces,
 * then sensitive words. A local failure posts an UPDATE_NAME_CHECK result, otherwise a check
 * request goes to the server. _onNameCheck keeps the latest result in nameCheck, which
 * OnClickMakeSure reads before it sends, charges diamonds or passes the text on.
 */
using GarvaFen;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using SLGGame.RefData;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame {
    public partial class GUIWndGeneralTextInput : SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput> {
        /// <summary>
        /// Every instance is placed on the ADDITION window layer passed to the base class.
        /// </summary>
        public GUIWndGeneralTextInput() : base(GarvaFen.EALUIWndLayer.ADDITION) { }
        #region 重写属性
        protected override string _monoAssetPath { get {
                return GUIMonoGeneralTextInput.assetPath;
            } }
        protected override string _monoObjName { get {
                return GUIMonoGeneralTextInput.objName;
            } }
        protected override GarvaFen.ALResourceCore _resourceCore { get {
                return SLGGameResModule.instance;
            } }
        #endregion

        #region 重写方法

        /// <summary>
        /// Runs once when the window is built, so listeners are attached only once. Both validity
        /// markers stay hidden until the first check result arrives.
        /// </summary>
        protected override void _onWndInitDone() {
            if (null != wnd.inputName) {
                wnd.inputName.onValueChanged.AddListener(OnChangeNameEvent);
                wnd.inputName.onEndEdit.AddListener(OnEndNameEvent);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickMakeSure);
            ALUGUICommon.combineBtnClick(wnd.btnRandom, OnClickRandom);
            ALUGUICommon.setGameObjDisable(wnd.goLegal);
            ALUGUICommon.setGameObjDisable(wnd.goIllegal);
        }

        protected override void _onShowWnd() {
            // During the tutorial the close button is hidden, so the player cannot leave without
            // confirming a name.
            ALUGUICommon.setGameObjEnable(wnd.btnClose, !Singleton<WCGGame>.instance.isInTutorial);
            // Clearing randomName first stops a suggestion from an earlier opening from being
            // treated as the random name.
            randomName = string.Empty;
            // Must run before SetRandomName, because it empties the input and sets its character
            // limit, and the suggestion is written into it afterwards.
            SetWndContext();
            SetRandomName();
            // These handlers are registered on show and removed on hide, so the window only reacts
            // to check results and diamond changes while it is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshButtonState);
        }

        protected override void _onHideWnd() {
            ALUGUICommon.setGameObjDisable(wnd.goLegal);
            ALUGUICommon.setGameObjDisable(wnd.goIllegal);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshButtonState);
            // The callback is cleared after it runs, so a later opening without one does not fire
            // it again.
            if(null != hideEvent) {
                hideEvent();
                hideEvent = null;
            }
        }

        protected override void _onReset() {
        }

        protected override void _onDiscard() {
        }

        /// <summary>
        /// 改名
        /// </summary>
        /// <param name="_str"></param>
        private void OnChangeNameEvent(string _str) {
            // Remaining count is charMax minus the current length, e.g. charMax 12 and "Hero" (4)
            // shows 8. Every keystroke then runs the full validation.
            SetResidualCharTxt(charMax - _str.Length); //剩余字数
            OnSubmitNameEvent(_str);
        }
        /// <summary>
        /// 确认名字合法性
        /// </summary>
        /// <param name="_str"></param>
        private void OnSubmitNameEvent(string _str) {
            string regStr = string.Empty;
            switch(createType) {
                case CreateNameType.RoleName:
                    regStr = "^[A-Za-z0-9][A-Za-z0-9 ]*$";
                    break;
                case CreateNameType.GuildName:
                    regStr = "^[A-Za-z0-9]+$";
                    break;
                case CreateNameType.GuildCode:
                    regStr = "^[!-~]+$";
                    break;
            }
            var reg = new Regex(regStr);
            bool flag = reg.IsMatch(_str);
            // A failed pattern is only reported for non-empty text. Empty input falls through to
            // the length check instead.
            if(!flag && _str.Length > 0) {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameWrongFormat));
                return;
            }
            // Length is counted in UTF-16 chars against the limits loaded in SetWndContext.
            if(_str.Length < charMin) {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameLengthShort));
                return;
            }
            if(_str.Length > charMax) {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameLengthLong));
                return;
            }
            // The role pattern already rejects a leading space but accepts a trailing one. This
            // catches cases like "Bob ", which become NameWrongFormat.
            if(_str.StartsWith(" ") || _str.EndsWith(" ")) {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameWrongFormat));
                return;
            }
            // An unedited random suggestion skips the local sensitive-word filter and goes
            // straight to the server check.
            if(randomName.Equals(_str)) { //是随机名字
                WCGGSClientListener.instance.sendMesByLog(GCWriter_007_002_CheckName.make_007_002_CheckName((int)createType, _str));
                return;
            }
            //敏感词检测
            if(Singleton<FilterWord>.instance.CheckInvaild(_str)) {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameSensitive));
                return;
            }
            // No result is set here. nameCheck keeps its previous value until an UPDATE_NAME_CHECK
            // message is handled.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_007_002_CheckName.make_007_002_CheckName((int)createType, _str));
        }
        /// <summary>
        /// 结束编辑名字
        /// </summary>
        /// <param name="_str"></param>
        private void OnEndNameEvent(string _str) {
            // Trims the ends and collapses whitespace runs between word characters into one space,
            // e.g. "  Ice   Wolf " becomes "Ice Wolf". The input is rewritten only when this
            // changes it.
            string str = _str.Trim();
            str = Regex.Replace(str, @"\b\s+\b", " ");
            if(!_str.Equals(str)) {
                ALUGUICommon.setLabelTxt(wnd.inputName, str);
                return;
            }
        }
        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickClose(GameObject _go) {
            hideWnd();
        }
        /// <summary>
        /// 点击确认改名
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickMakeSure(GameObject _go) {
            // Does nothing until at least one check result has been received.
            if(null == nameCheck) {
                return;
            }
            string strContent = string.Empty;
            switch(createType) {
                case CreateNameType.RoleName:
                    // A role name is acted on only after a successful check. When ReNameTimes is
                    // above zero, the rename costs RePlayerName diamonds and needs confirmation.
                    // Otherwise it is sent at once with no charge.
                    if(nameCheck.checkRes == CheckNameResEnum.Sussess) {
                        if(Singleton<CharacterMgr>.instance.ReNameTimes > 0) {
                            if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.RePlayerName)) {
                                strContent = string.Format(SLGLanguageSqlite.instance.GetLanguage("PlayerNameChangeConfirm"), GeneralTable.Instance.RePlayerName);
                                // The dialog callback reads the input text when it fires, not when
                                // the dialog opens.
                                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(strContent, () => {
                                    PlayerNameChangeConfirmClick();
                                });
                            } else {
                                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), () => {
                                    PlayerNameLackOfDiamondConfirmClick();
                                });
                            }
                        } else {
                            // Hiding first runs _onHideWnd, which unregisters the handlers and
                            // fires the close callback. The input text is still read afterwards
                            // for the request.
                            hideWnd();
                            WCGGSClientListener.instance.sendMesByLog(GCWriter_001_012_UserName.make_001_012_UserName(wnd.inputName.text));
                        }
                    }
                    break;
                case CreateNameType.GuildName:
                    // A guild president pays GuildReNameCost after confirming, or is sent to the
                    // recharge window when short of diamonds. Anyone else gets the window closed
                    // and the name handed on through UPDATE_CREATE_NAME.
                    if(Singleton<GuildMgr>.instance.IsPresident()) { //公会会长
                        if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.GuildReNameCost)) {
                            strContent = string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildNameChangeConfirm"), GeneralTable.Instance.GuildReNameCost);
                            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(strContent, () => {
                                Singleton<GuildMgr>.instance.Send_GCWriter_010_017_GuildNameUpdate(wnd.inputName.text);
                                hideWnd();
                            });
                        } else {
                            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), () => {
                                GuiWndRechargeGift.instance.showWnd();
                            });
                        }
                        return;
                    } else {
                        //发送到公会界面数据
                        hideWnd();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_NAME, new SlgMsgCreateName(createType, wnd.inputName.text));
                    }
                    break;
                case CreateNameType.GuildCode:
                    // Same flow as the guild name case, using GuildReCodeCost and the guild code
                    // update request.
                    if(Singleton<GuildMgr>.instance.IsPresident()) { //公会会长
                        if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.GuildReCodeCost)) {
                            strContent = string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildCodeChangeConfirm"), GeneralTable.Instance.GuildReCodeCost);
                            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(strContent, () => {
                                Singleton<GuildMgr>.instance.Send_GCWriter_010_018_GuildCodeUpdate(wnd.inputName.text);
                                hideWnd();
                            });
                        } else {
                            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), () => {
                                GuiWndRechargeGift.instance.showWnd();
                            });
                        }
                        return;
                    } else {
                        hideWnd();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_NAME, new SlgMsgCreateName(createType, wnd.inputName.text));
                    }
                    break;
            }
        }
        /// <summary>
        /// Confirm callback for a paid role rename. It closes the window, then sends the current
        /// input text as the new user name.
        /// </summary>
        private void PlayerNameChangeConfirmClick() {
            hideWnd();
            WCGGSClientListener.instance.sendMesByLog(GCWriter_001_012_UserName.make_001_012_UserName(wnd.inputName.text));
        }
        /// <summary>
        /// Opens the recharge window when the player lacks diamonds for a role rename.
        /// </summary>
        private static void PlayerNameLackOfDiamondConfirmClick() {
            GuiWndRechargeGift.instance.showWnd();
        }

        /// <summary>
        /// Sends the current text as the new guild name, then closes the window.
        /// </summary>
        private void GuildNameChangeCostConfirmClick() {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_017_GuildNameUpdate(wnd.inputName.text);
            hideWnd();
        }
        private static void GuildNameLackOdDiamondClick() {
            GuiWndRechargeGift.instance.showWnd();
        }

        /// <summary>
        /// Sends the current text as the new guild code, then closes the window.
        /// </summary>
        private void GuildCodeChangeCostConfirmClick() {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_018_GuildCodeUpdate(wnd.inputName.text);
            hideWnd();
        }
        private static void GuildCodeLackOdDiamondClick() {
            GuiWndRechargeGift.instance.showWnd();
        }

        /// <summary>
        /// Replaces the input with a fresh suggestion. The button is only enabled for role names.
        /// </summary>
        private void OnClickRandom(GameObject _obj) {
            SetRandomName();
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 打开通用输入框。
        /// <para>注意：每个类型占用一个监听，如果两个窗体都打开则有可能会冲突，</para>
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_action"></param>
        public void OpenGeneralInput(CreateNameType _type, System.Action _action = null) {
            // State must be set before showWnd, because _onShowWnd and SetWndContext read
            // createType. The callback fires once, on the next hide.
            createType = _type;
            hideEvent = _action;
            showWnd();
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 设置界面数据
        /// </summary>
        private void SetWndContext() {
            // Loads the per-type min and max lengths from GeneralTable, plus the title and tip
            // text. The cost row appears only when the action costs diamonds: a role rename with
            // ReNameTimes above zero, or a guild change by the president.
            switch(createType) {
                case CreateNameType.RoleName:
                    charMin = GeneralTable.Instance.MasterNameMin;
                    charMax = GeneralTable.Instance.MasterNameMax;
                    title = SLGLanguageSqlite.instance.GetLanguage("MasterNameTitle");
                    tips = SLGLanguageSqlite.instance.GetLanguage("MasterNameLImit");
                    ALUGUICommon.setGameObjEnable(wnd.goCost, Singleton<CharacterMgr>.instance.ReNameTimes > 0);
                    ALUGUICommon.setLabelTxt(wnd.txtCost, GeneralTable.Instance.RePlayerName);
                    // The cost turns red when the diamond balance is below RePlayerName, e.g.
                    // balance 50 against cost 100.
                    if(Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Diamond) >= GeneralTable.Instance.RePlayerName) {
                        wnd.txtCost.color = Color.white;
                    } else {
                        wnd.txtCost.color = Color.red;
                    }
                    break;
                case CreateNameType.GuildName:
                    charMin = GeneralTable.Instance.GuildNameMin;
                    charMax = GeneralTable.Instance.GuildNameMax;
                    title = SLGLanguageSqlite.instance.GetLanguage("GuildNameTile");
                    tips = SLGLanguageSqlite.instance.GetLanguage("GuildNameLImit");
                    ALUGUICommon.setGameObjEnable(wnd.goCost, Singleton<GuildMgr>.instance.IsPresident());
                    ALUGUICommon.setLabelTxt(wnd.txtCost, GeneralTable.Instance.GuildReNameCost);
                    break;
                case CreateNameType.GuildCode:
                    charMin = GeneralTable.Instance.GuildCodeMin;
                    charMax = GeneralTable.Instance.GuildCodeMax;
                    title = SLGLanguageSqlite.instance.GetLanguage("GuildCodeTile");
                    tips = SLGLanguageSqlite.instance.GetLanguage("GuildCodeLImit");
                    ALUGUICommon.setGameObjEnable(wnd.goCost, Singleton<GuildMgr>.instance.IsPresident());
                    ALUGUICommon.setLabelTxt(wnd.txtCost, GeneralTable.Instance.GuildReCodeCost);
                    break;
            }
            // Each opening starts with empty text, an input limit of charMax, and a full remaining
            // count.
            wnd.inputName.text = string.Empty;
            wnd.inputName.characterLimit = charMax;
            SetResidualCharTxt(charMax);

            ALUGUICommon.setLabelTxt(wnd.txtTitle, title);
            ALUGUICommon.setLabelTxt(wnd.txtTips, tips);
            // Matches the early return in SetRandomName, where only role names get suggestions.
            ALUGUICommon.setGameObjEnable(wnd.btnRandom, createType == CreateNameType.RoleName);

            // Passes null because the handler ignores its message argument. The same method also
            // serves UPDATE_CURRENCY_DIAMOND messages.
            RefreshButtonState(null);
        }
        /// <summary>
        /// 设置剩余字数
        /// </summary>
        /// <param name="_num"></param>
        private void SetResidualCharTxt(int _num) {
            // The language entry is a format string, and the count fills its {0} slot.
            ALUGUICommon.setLabelTxt(wnd.txtResidualChar, string.Format(SLGLanguageSqlite.instance.GetLanguage("InputCharSurplusCount"), _num));
        }
        /// <summary>
        /// 名字合法检测结果
        /// </summary>
        /// <param name="_objs"></param>
        private void _onNameCheck(object _objs) {
            // The payload is cast to SlgMsgNameCheck and kept so OnClickMakeSure can read
            // checkRes.
            nameCheck = (SlgMsgNameCheck)_objs;
            bool isLegal = nameCheck.checkRes == CheckNameResEnum.Sussess;
            ALUGUICommon.setGameObjEnable(wnd.goLegal, isLegal);
            ALUGUICommon.setGameObjEnable(wnd.goIllegal, !isLegal);
            if(isLegal) {  //合法
                ALUGUICommon.setLabelTxt(wnd.txtTips, tips);
                wnd.inputName.textComponent.color = Color.white;
                SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
            } else { //非法
                wnd.inputName.textComponent.color = Color.red;
                SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
                // The enum value's name is used as the language key, e.g. NameLengthShort looks up
                // the entry "NameLengthShort".
                ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage(nameCheck.checkRes.ToString()));
            }
        }

        /// <summary>
        /// 刷新按钮状态
        /// </summary>
        /// <param name="_obj"></param>
        private void RefreshButtonState(object _obj) {
            // Grays the confirm button only when a paid action is unaffordable. Free actions, such
            // as a first role name or a non-president guild entry, keep it normal. This runs on
            // show and whenever diamonds change.
            switch(createType) {
                case CreateNameType.RoleName:
                    if(Singleton<CharacterMgr>.instance.ReNameTimes > 0) {
                        if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.RePlayerName)) {
                            SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
                        } else {
                            SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
                        }
                    } else {
                        SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
                    }
                    // Recolors the role cost after a diamond update, using the same rule as
                    // SetWndContext.
                    if(Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Diamond) >= GeneralTable.Instance.RePlayerName) {
                        wnd.txtCost.color = Color.white;
                    } else {
                        wnd.txtCost.color = Color.red;
                    }
                    break;
                case CreateNameType.GuildName:
                    if(Singleton<GuildMgr>.instance.IsPresident()) {
                        if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.GuildReNameCost)) {
                            SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
                        } else {
                            SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
                        }
                    } else {
                        SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
                    }
                    break;
                case CreateNameType.GuildCode:
                    if(Singleton<GuildMgr>.instance.IsPresident()) {
                        if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.GuildReCodeCost)) {
                            SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
                        } else {
                            SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
                        }
                    } else {
                        SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
                    }
                    break;
            }
        }
        /// <summary>
        /// 设置随机名字
        /// </summary>
        private void SetRandomName() {
            // Guild names and codes get no suggestion.
            if(CreateNameType.RoleName != createType) {
                return;
            }
            System.Random random = new System.Random();
            // Prefix and suffix come from two independently chosen rows. Next's upper bound is
            // exclusive, so both indexes fall in 0 to Count-1. The result is one row's Name1, a
            // space, then the other row's Name3.
            int randomPrefixIndex = random.Next(0, PlayerNameTable.Count);
            int randomPostfixIndex = random.Next(0, PlayerNameTable.Count);
            randomName = StringUtil.StringBuild(PlayerNameTable.PlayerNames(randomPrefixIndex).Name1, " ", PlayerNameTable.PlayerNames(randomPostfixIndex).Name3);
            // The suggestion is kept in randomName so OnSubmitNameEvent can tell when the input
            // still holds it unchanged.
            ALUGUICommon.setLabelTxt(wnd.inputName, randomName);
        }
        #endregion
    }
}
