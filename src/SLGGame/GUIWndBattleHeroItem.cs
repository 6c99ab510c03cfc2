/*
 * Drives one hero's slot in the battle HUD: portrait, quality frame, HP and SP sliders, and a
 * skill-ready marker that is shown only when the SP slider reads exactly 1. InitInfo fills the
 * slot and removes any graying. SetHPVale and SetSPVale push later values, and an HP of zero goes
 * through BattleHeroDeath, which empties both bars and grays the images. UpdateFightStart starts a
 * countdown on the per-second timer message before the marker is checked again. The click handler
 * casts the skill through the battle's input service using the stored unique ID, and only when the
 * bar is full, the marker is visible and the slot is not in replay mode.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndBattleHeroItem : _ATALBasicUISubWnd<GUIMonoBattleHeroItem>
    {
        public GUIWndBattleHeroItem(GUIMonoBattleHeroItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// Wraps both images so textures can be set by main and sub id, and attaches the skill
        /// click handler once.
        /// </summary>
        protected override void _onWndInitDone()
        {
            heroIcon = new WCGGuiWndSprite(wnd.imgHeroIcon);
            heroFrame = new WCGGuiWndSprite(wnd.imgHeroFrame);
            ALUGUICommon.combineBtnClick(wnd.btnHeroSkill, new System.Action<GameObject>(BtnHeroSkillOnClick2));
        }

        public void InitInfo(uint _uniqueID, uint _defaultSp, RefData.Actor _actorRef, bool _isReplay)
        {
            _m_IsReplay = _isReplay;
            _herouniqueID = _uniqueID;
            heroIcon.setTexture(_actorRef.Icon.Value.MainId, _actorRef.Icon.Value.SubId);
            RefData.StructGuildFlag frameTexture = StringUtil.GetHeroFrameTexture(_actorRef.HeroQuality);
            heroFrame.setTexture(frameTexture.MainId, frameTexture.SubId);
            // SP is scaled against the table's anger maximum, so 50 of 100 gives 0.5; the marker
            // below needs exactly 1f, so only a full starting value shows it.
            wnd.sldSp.value = (float)_defaultSp / RefData.GeneralTable.Instance.HeroAngerMaxValue;
            wnd.sldHp.value = 1f;
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, wnd.sldSp.value == 1f);
            // Removes graying left by an earlier death when the slot is filled again.
            SLGGameCommonInfo.disgrayImage(wnd.imgHeroIcon);
            SLGGameCommonInfo.disgrayImage(wnd.imgHeroFrame);
        }

        public void SetHPVale(float _vale)
        {
            wnd.sldHp.value = _vale;
            // Exact float comparison: only a value of exactly 0 counts as death, and any small
            // positive value leaves the hero shown as alive.
            if (_vale == 0f)
            {
                BattleHeroDeath();
            }
        }

        public void SetSPVale(float _vale)
        {
            wnd.sldSp.value = _vale;
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, wnd.sldSp.value == 1f);
        }

        public void HideSkillBtn()
        {
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, false);
        }

        public void RestoreSkillBtn()
        {
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, wnd.sldSp.value == 1f);
        }

        public void BattleHeroDeath()
        {
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, false);
            wnd.sldSp.value = 0f;
            wnd.sldHp.value = 0f;
            SLGGameCommonInfo.grayImage(wnd.imgHeroIcon);
            SLGGameCommonInfo.grayImage(wnd.imgHeroFrame);
        }

        protected override void _onShowWnd()
        {
        }

        private void UpdateFightPreparewar(object[] objs)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSkillShow, false);
        }

        private void UpdateFightStart(object[] objs)
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(SkillStart));
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(SkillStart));
            // With 2, SkillStart decrements on the first two ticks (2→1, 1→0) and checks the
            // marker again on the third tick.
            _restTime = 2;
        }

        private void SkillStart(object objs)
        {
            if (_restTime > 0)
            {
                _restTime--;
            }
            else
            {
                // Ends the countdown after it fires, so the marker is checked only once per fight
                // start.
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(SkillStart));
                ALUGUICommon.setGameObjEnable(wnd.goSkillShow, wnd.sldSp.value == 1f);
            }
        }

        protected override void _onHideWnd()
        {
            // Dropping the timer subscription on hide keeps a hidden slot from counting down.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(SkillStart));
        }

        /// <summary>
        /// Discard releases the sprite wrappers and nulls them, while _onReset only frees their
        /// textures and keeps the wrappers for reuse.
        /// </summary>
        protected override void _onDiscard()
        {
            if (heroIcon != null)
            {
                heroIcon.discard();
            }
            if (heroFrame != null)
            {
                heroFrame.discard();
            }
            heroIcon = null;
            heroFrame = null;
        }

        protected override void _onReset()
        {
            if (heroIcon != null)
            {
                heroIcon.discardTexture();
            }
            if (heroFrame != null)
            {
                heroFrame.discardTexture();
            }
        }

        private void BtnHeroSkillOnClick2(GameObject _go)
        {
            // Any one failed condition ignores the click; replay mode blocks casting even when the
            // bar is full.
            if (wnd.sldSp.value != 1f || !wnd.goSkillShow.activeSelf || _m_IsReplay)
            {
                return;
            }
            // Without a valid battle controller singleton the click has no effect.
            if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
            {
                SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnCastHeroSkill(_herouniqueID);
            }
        }
    }
}
