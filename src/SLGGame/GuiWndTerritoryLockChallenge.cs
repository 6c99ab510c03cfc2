/*
 * A window shown before attacking a territory city's guardian. OpenWnd stores the CityMap row and
 * shows the window. On show, the hero exhibition camera is turned on, the guardian actor is loaded
 * into the raw image, and the talk, name, power and hint labels are filled in. For Ids above 2,
 * attacking is blocked while the previous city (Id - 1) is not unlocked. Otherwise the attack
 * opens the expedition window, going through a confirm dialog first when the player's power is
 * below the monster's power. Hiding turns the camera object off and clears the exhibited actor.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GuiWndTerritoryLockChallenge : SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>
    {


        public GuiWndTerritoryLockChallenge() : base(EALUIWndLayer.NORMAL)
        {

        }

        protected override string _monoAssetPath
        {
            get { return GuiMonoTerritoryLockChallenge.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GuiMonoTerritoryLockChallenge.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }


        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.atkBtn, OnClickAtk);
        }


        /// <summary>
        /// SetHeroShow and SetUiInfo both read refdata, so OpenWnd must store it before showWnd
        /// triggers this method.
        /// </summary>
        protected override void _onShowWnd()
        {
            //开启场景示意摄像机
            Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.Active();
            SetHeroShow();
            SetUiInfo();
        }



        protected override void _onHideWnd()
        {
            // These steps undo SetHeroShow, so the exhibition camera and actor do not outlive the
            // window.
            ALUGUICommon.setGameObjDisable(Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.gameObject);
            Singleton<ActorExhibitionMgr>.instance.CleanActorExhibition();
        }


        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }



        //关闭
        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }


        //进攻
        private void OnClickAtk(GameObject _go)
        {
            //判断城市是否已解锁  
            if (refdata.Id > 2)
            {
                // For example, Id 5 checks map 4, while Ids 1 and 2 skip the check. If no map info
                // is found the attack goes ahead. A locked city returns silently because SetUiInfo
                // has already greyed the button and shown the tip.
                BaseMapModel mapRef = Singleton<CityMapModel>.instance.GetMapInfoByMapId(refdata.Id - 1);
                if (null != mapRef && CityMapUnlockState.Unlock !=mapRef.UnLockState)
                {
                    return;
                }
            }


            //判断战力
            if (Singleton<CharacterMgr>.instance.Power < refdata.MonsterPower)
            {
                // A player who is too weak can still attack: DoAtk is the confirm callback, so
                // confirming proceeds anyway.
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("CombatPowerToLowForFightBoss"), DoAtk, null, true);
            }
            else
            {
                DoAtk();
            }
        }


        //进攻略地城池
        private void DoAtk()
        {
            SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitToFightSeignior(0, refdata);
        }



        //打开界面
        public void OpenWnd(CityMap _refdata)
        {
            refdata = _refdata;
            showWnd();

        }




        //显示英雄信息
        private void SetHeroShow()
        {
            ALUGUICommon.setGameObjEnable(Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.gameObject);
            Singleton<ActorExhibitionMgr>.instance.LoadActor(refdata.ActorId, wnd.heroRawImg.gameObject, false);
        }


        //显示文本
        private void SetUiInfo()
        {
            ALUGUICommon.setLabelTxt(wnd.talkTxt, SLGLanguageSqlite.instance.GetLanguage(refdata.Talk));
            ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.GetLanguage(refdata.Name));
            ALUGUICommon.setLabelTxt(wnd.powerTxt, refdata.MonsterPower);
            // The label turns red at the same threshold that triggers the confirm dialog in
            // OnClickAtk.
            if (Singleton<CharacterMgr>.instance.Power >= refdata.MonsterPower)
            {
                wnd.powerTxt.color = Color.white;
            }
            else
            {
                wnd.powerTxt.color = Color.red;
            }

            //判断城市是否已解锁
            bool isLocked = false;
            if (refdata.Id > 2)
            {
                BaseMapModel mapRef = Singleton<CityMapModel>.instance.GetMapInfoByMapId(refdata.Id - 1);
                if (null != mapRef && CityMapUnlockState.Unlock!=mapRef.UnLockState)
                {
                    isLocked = true;
                    // The lock tip names the previous city that has to be unlocked first.
                    ALUGUICommon.setLabelTxt(wnd.describeTxt, SLGLanguageSqlite.instance.getLanguage("$CityMonster_Tip2", SLGLanguageSqlite.instance.getLanguage(mapRef.RefData.Name)));
                    SLGGameCommonInfo.grayImage(wnd.atkBtn.GetComponent<Image>());
                }
            }
            // Both branches set the button image, so its grey state always matches the city
            // currently shown.
            if(!isLocked)
            {
               SLGGameCommonInfo.disgrayImage(wnd.atkBtn.GetComponent<Image>());
               ALUGUICommon.setLabelTxt(wnd.describeTxt, SLGLanguageSqlite.instance.GetLanguage("$CityMonster_Tip"));
            }
        }
    }
}
