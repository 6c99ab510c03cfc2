/*
 * Shows a half-length hero preview: the hero's model is rendered by the exhibition camera into a
 * raw image, with army and camp icons, quality-coloured name, rune stage, stars and fight power
 * next to it. Callers fill it through SetHeroData with a live hero record, or through
 * SetMaxLevelShow with a hero id plus the table's maximum rank and star. Showing the window
 * activates the exhibition camera and subscribes to star, rune, equip and level messages that
 * refresh stars, rune stage and power. Hiding it undoes all of that and clears the exhibited
 * actor. heroId is shared state written by both setters and read by every refresh and click
 * handler, so a setter must run before those can fire.
 */
using UnityEngine;
using GarvaFen;
using HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 英雄预览 半身
    /// </summary>
    public partial class GUIWndSubHeroPreview : _ATALBasicUISubWnd<GUIMonoSubHeroPreview>
    {
        public GUIWndSubHeroPreview(GUIMonoSubHeroPreview _wnd):base(_wnd)
        {
    
        }

        /// <summary>
        /// The sprite wrappers are created only when their images exist, which is why every later
        /// use of _m_wArmyType and _m_wCampType checks for null first.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgStyle)
            {
                _m_wArmyType = new WCGGuiWndSprite(wnd.imgStyle);
            }
            if (null != wnd.imgCamp)
            {
                _m_wCampType = new WCGGuiWndSprite(wnd.imgCamp);
            }
            
            // The avatar image shows the exhibition camera's render texture, so whatever actor
            // SetAvantar loads appears here.
            wnd.imgHeroAvatar.texture = Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.heroShowCamera.targetTexture;
            
            // Both buttons toggle a small text panel, see BtnArmOnClick and OnClickCamp.
            ALUGUICommon.combineBtnClick(wnd.btnArm, BtnArmOnClick);
            
            ALUGUICommon.combineBtnClick(wnd.btnCamp,OnClickCamp);
        }

        protected override void _onShowWnd()
        {
            Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.Active();
            
            // Each RegisterMsg here has an UnregisterMsg with the same message and method in
            // _onHideWnd; keep the two lists in step, or a handler stays subscribed after the
            // window hides.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL,RefreshStarLevelUp);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST,RefreshRuneLevel);

            // Equip detail, equip info and hero level changes all route to OnUpdateHeroPower,
            // which only re-reads fight power.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL,OnUpdateHeroPower);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateHeroPower);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, OnUpdateHeroPower);
        }
        
        protected override void _onHideWnd()
        {
            Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.Deactive();
            
            // Removes the actor that SetAvantar loaded into the exhibition.
            Singleton<ActorExhibitionMgr>.instance.CleanActorExhibition();
            
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL,RefreshStarLevelUp);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST,RefreshRuneLevel);
            
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateHeroPower);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateHeroPower);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, OnUpdateHeroPower);
        }
        
        /// <summary>
        /// Reset only drops the textures and keeps the wrappers for reuse; _onDiscard releases the
        /// wrappers themselves.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wArmyType != null)
            {
                _m_wArmyType.discardTexture();
            }
            if (_m_wCampType != null)
            {
                _m_wCampType.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wArmyType != null)
            {
                _m_wArmyType.discard();
            }
            if (_m_wCampType != null)
            {
                _m_wCampType.discard();
            }

            _m_wArmyType = null;
            _m_wCampType = null;
        }

        public void SetHeroData(DataHero _hero)
        {
            // heroId is set first because SetAvantar and SetBaseDetail both read it.
            heroId = _hero.hero_id;
            
            SetAvantar();
            
            SetBaseDetail();

            SetRuneStage(_hero.RundStage);

            SetStarLevel(_hero.StarLevel);

            ALUGUICommon.setLabelTxt(wnd.txtPower, _hero.FightPower);
        }

        /// <summary>
        /// The power label is not touched here, so txtPower keeps whatever text it had before.
        /// </summary>
        public void SetMaxLevelShow(int _heroId)
        {
            heroId = _heroId;
            
            SetAvantar();
            
            SetBaseDetail();

            SetRuneStage(GeneralTable.Instance.CurrentMaxHeroRank);

            SetStarLevel(GeneralTable.Instance.CurrentMaxHeroStar);
        }
        
        private void BtnArmOnClick(GameObject go)
        {
            // The hero's ArmyType is used as a key into the same ActorTable; that entry's
            // ArmyKindtype is the language key inserted into the "CarrySoldier" text.
            Actor data = ActorTable.ActorsByKey(heroId);
            Actor armyInfo = ActorTable.ActorsByKey((int)data.ArmyType);
            string description = SLGLanguageSqlite.instance.getLanguage(armyInfo.ArmyKindtype.ToString());
            
            // When the panel is about to open, btnArm is passed to SetSLGGraphicRaycaster together
            // with the panel; closing it calls DelSLGGraphicRaycaster instead.
            if (!wnd.goArm.activeSelf)
            {
                var graphicRaycasters = new System.Collections.Generic.List<GameObject>();
                graphicRaycasters.Add(wnd.btnArm);
                SetSLGGraphicRaycaster(graphicRaycasters,wnd.goArm);
            }
            else
            {
                DelSLGGraphicRaycaster();
            }
            
            // activeSelf is read before the change, so this flips the panel's state.
            ALUGUICommon.setGameObjEnable(wnd.goArm, !wnd.goArm.activeSelf);
            ALUGUICommon.setLabelTxt(wnd.txtArm,
                SLGLanguageSqlite.instance.getLanguage("CarrySoldier", description));
        }

        private void OnClickCamp(GameObject _go)
        {
            if (!wnd.goTxtCamp.activeSelf)
            {
                var graphicRaycasters = new System.Collections.Generic.List<GameObject>();
                graphicRaycasters.Add(wnd.btnCamp);
                SetSLGGraphicRaycaster(graphicRaycasters,wnd.goTxtCamp);
            }
            else
            {
                DelSLGGraphicRaycaster();
            }

            ALUGUICommon.setGameObjEnable(wnd.goTxtCamp, !wnd.goTxtCamp.activeSelf);
        }

        private void SetAvantar()
        {
            // The exhibition camera object is enabled before the actor is loaded into the avatar
            // image.
            ALUGUICommon.setGameObjEnable(Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.gameObject);
            Singleton<ActorExhibitionMgr>.instance.LoadActor(heroId, wnd.imgHeroAvatar.gameObject);
        }

        private void SetBaseDetail()
        {
            var data = ActorTable.ActorsByKey(heroId);
            //兵种
            if (null != _m_wArmyType)
            {
                _m_wArmyType.setTexture(BizHero.GetArmyTypeSprite(data.ArmyKindtype));
                
            }
            if (null != _m_wCampType)
            {
                //阵营
                _m_wCampType.setTexture(BizHero.GetCampTypeSprite(data.ActorCampType));
            }
            ALUGUICommon.setLabelTxt(wnd.txtCamp, BizHero.GetCampTypeDesc(data.ActorCampType));
            
            // The name text is wrapped in the hero's quality colour by GetQualityString.
            ALUGUICommon.setLabelTxt(wnd.txtName,TransitionUtil.GetQualityString(heroId,SLGLanguageSqlite.instance.GetLanguage(data.Name)));
        }

        /// <summary>
        /// 设置符文阶级
        /// </summary>
        /// <param name="_runeStage"></param>
        private void SetRuneStage(int _runeStage)
        {
            // Stage 0 clears the label; stage 3 shows "+3" in the hero's quality colour.
            ALUGUICommon.setLabelTxt(wnd.txtHeroStage,(_runeStage != 0)?TransitionUtil.GetQualityString(heroId,"+" + _runeStage):string.Empty);
        }

        /// <summary>
        /// 设置星级
        /// </summary>
        /// <param name="_starLevel"></param>
        private void SetStarLevel(int _starLevel)
        {
            // Stars below the level are shown and the rest hidden; with 5 star objects and level
            // 4, indices 0 to 3 are on and index 4 is off.
            for (int i = 0; i < wnd.goStars.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(wnd.goStars[i],(i < _starLevel));
            }
        }

        private void SetPower()
        {
            var dataHero = BizHero.GetDataHero(heroId);
            // No label changes when the hero has no runtime record.
            if (dataHero == null) return;
            ALUGUICommon.setLabelTxt(wnd.txtPower,dataHero.FightPower);
        }

        /// <summary>
        /// 刷新星级
        /// </summary>
        /// <param name="_objs"></param>
        private void RefreshStarLevelUp(object _objs)
        {
            // The message object is cast directly, so it must be a SlgMsgStarLevel.
            var msg = (SlgMsgStarLevel) _objs;
            // Only the new star is enabled, and the others are left as they were; starLevel 3
            // turns on goStars[2].
            ALUGUICommon.setGameObjEnable(wnd.goStars[msg.starLevel-1]);
            SetPower();
        }
        
        /// <summary>
        /// 刷新符文等级
        /// </summary>
        /// <param name="_objs"></param>
        private void RefreshRuneLevel(object _objs)
        {
            // The rune stage is re-read from the hero's record instead of the message, and nothing
            // changes if there is no record.
            DataHero hero = BizHero.GetDataHero(heroId);
            if (hero == null) return;
            SetRuneStage(hero.RundStage);
            SetPower();
        }

        private void OnUpdateHeroPower(object _obj)
        {
            SetPower();
        }
    }
}
