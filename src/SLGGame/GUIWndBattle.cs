/*
 * Drives the battle HUD from calls made by the battle code. ShowWnd resets the per-battle state
 * and, once the window is shown, the controls. InitPlayerSkill, SetPlayerHalo and InitHeroItem
 * fill in the two sides, and the update calls then set the time, hp bars and skill countdowns.
 * _m_IsReplay gates the skill and auto inputs, while skip shows only in a replay. Button handlers
 * reach the current battle through BattleControllerMono's input service after checking that it is
 * valid; pause instead opens GUIWndBattlePause with the level ID.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGBattle;
using TrueSync;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The battle HUD: countdown, wave, the two sides' names, hp and halos, the city wall, the attacking
	/// heroes' cards, the two player skills with their countdowns, and the auto fight, speed, pause and
	/// skip buttons (a replay only watches: no skills, no auto, skip shown).
	/// </summary>
	public class GUIWndBattle : SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>
	{
		/// <summary>
		/// One wrapper per hero card in the mono's list, at the same index as the team slot;
		/// InitHeroItem grows it when it clones cards.
		/// </summary>
		private List<GUIWndBattleHeroItem> _m_HeroItemList = new List<GUIWndBattleHeroItem>();
		private GUIWndBattlePlayerHalo _m_AttackHalo;
		private GUIWndBattlePlayerHalo _m_DefenceHalo;
		private WCGGuiWndSprite _m_Skill1Icon;
		private WCGGuiWndSprite _m_Skill2Icon;
		private PlayerSkillInfo _m_Skill1;
		private PlayerSkillInfo _m_Skill2;
		/// <summary>
		/// Each side's full hp, set by ShowWnd (and for the defence also by RefreshEnemyHpMax);
		/// these are the divisors for the hp bars.
		/// </summary>
		private float _m_AttackHpMax;
		private float _m_DefenceHpMax;
		/// <summary>
		/// Set on each ShowWnd; when true, skill buttons never open and the auto button is ignored.
		/// </summary>
		private bool _m_IsReplay;
		/// <summary>
		/// Current auto state, toggled by the auto button and written back to SettingMgr.
		/// </summary>
		private bool _m_IsAutoFight;
		/// <summary>
		/// Passed to the pause window when pause is tapped.
		/// </summary>
		private int _m_LevelID;

		public GUIWndBattle() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoBattleNew.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoBattleNew.objName; }
		}

		protected override void _onWndInitDone()
		{
			// Wrappers are built once, one for each card the mono holds at init; InitHeroItem adds
			// more later.
			for (int i = 0; i < wnd.heroItemList.Count; i++)
			{
				_m_HeroItemList.Add(new GUIWndBattleHeroItem(wnd.heroItemList[i]));
			}
			_m_AttackHalo = new GUIWndBattlePlayerHalo(wnd.attackHalo);
			_m_DefenceHalo = new GUIWndBattlePlayerHalo(wnd.defenceHalo);
			_m_Skill1Icon = new WCGGuiWndSprite(wnd.imgSkill1);
			_m_Skill2Icon = new WCGGuiWndSprite(wnd.imgSkill2);
			ALUGUICommon.combineBtnClick(wnd.btnSkill1, BtnSkill1OnClick);
			ALUGUICommon.combineBtnClick(wnd.btnSkill2, BtnSkill2OnClick);
			ALUGUICommon.combineBtnClick(wnd.btnAuto, BtnAutoOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnSpeed, BtnSpeedOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnPause, BtnPauseOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnSkip, BtnSkipOnClick);
		}

		protected override void _onDiscard()
		{
			for (int i = 0; i < _m_HeroItemList.Count; i++)
			{
				_m_HeroItemList[i].discard();
			}
			// The list is cleared after each wrapper is discarded.
			_m_HeroItemList.Clear();
			_m_AttackHalo.discard();
			_m_DefenceHalo.discard();
			_m_Skill1Icon.discard();
			_m_Skill2Icon.discard();
		}

		/// <summary>
		/// The hp given are the two sides' full hp (the bars' maximums); the delegate runs once shown.
		/// </summary>
		public void ShowWnd(float _attackHp, float _defenceHp, bool _isReplay, bool _isAutoFight, int _levelID, FP _timeScale, bool _haveStarType, Action _openCallBack)
		{
			// Stored first, because later calls such as RefreshCompHP, SetSkillCountdown and the
			// handlers read these fields.
			_m_AttackHpMax = _attackHp;
			_m_DefenceHpMax = _defenceHp;
			_m_IsReplay = _isReplay;
			_m_IsAutoFight = _isAutoFight;
			_m_LevelID = _levelID;
			// Skills stay null until InitPlayerSkill runs, so countdown calls made before then
			// report done.
			_m_Skill1 = null;
			_m_Skill2 = null;
			// The control reset waits for the show callback; the caller's callback runs last,
			// after the reset.
			showWnd(delegate ()
			{
				for (int i = 0; i < _m_HeroItemList.Count; i++)
				{
					// All cards start hidden; InitHeroItem shows only the slots it fills.
					_m_HeroItemList[i].hideWnd();
				}
				wnd.sldAttackHp.value = 1f;
				wnd.sldDefenceHp.value = 1f;
				// Skill buttons stay hidden until InitPlayerSkill finds a skill for them.
				ALUGUICommon.setGameObjEnable(wnd.btnSkill1, false);
				ALUGUICommon.setGameObjEnable(wnd.btnSkill2, false);
				ALUGUICommon.setGameObjEnable(wnd.btnAuto, !_isReplay);
				ALUGUICommon.setGameObjEnable(wnd.goAutoOn, _isAutoFight);
				ALUGUICommon.setGameObjEnable(wnd.btnSkip, _isReplay);
				ALUGUICommon.setGameObjEnable(wnd.goStar, _haveStarType);
				// The FP time scale is cast to float for the label, so a scale of 2 shows "x2".
				ALUGUICommon.setLabelTxt(wnd.txtSpeed, "x" + (float)_timeScale);
				SetBattleBtnShow(true);
				if (null != _openCallBack)
				{
					_openCallBack();
				}
			});
		}

		public void UpdateBattleTime(int _seconds)
		{
			// Negative time clamps to 0: 125 shows "02:05" and -3 shows "00:00".
			int sec = Mathf.Max(_seconds, 0);
			ALUGUICommon.setLabelTxt(wnd.txtTime, string.Format("{0:D2}:{1:D2}", sec / 60, sec % 60));
		}

		public void SetBattlegroundShow(int _cur, int _max)
		{
			ALUGUICommon.setLabelTxt(wnd.txtBattleground, _cur + "/" + _max);
		}

		public void SetHasCityShow(bool _hasCity)
		{
			ALUGUICommon.setGameObjEnable(wnd.goCityWall, _hasCity);
		}

		public void SetPlayerName(string _attackName, string _defenceName)
		{
			ALUGUICommon.setLabelTxt(wnd.txtAttackName, _attackName);
			ALUGUICommon.setLabelTxt(wnd.txtDefenceName, _defenceName);
		}

		/// <summary>
		/// A skill slot shows only when the attacker carries a skill there; its button waits for its countdown.
		/// </summary>
		public void InitPlayerSkill(PlayerSkillInfo _skill1, PlayerSkillInfo _skill2)
		{
			_m_Skill1 = _skill1;
			_m_Skill2 = _skill2;
			InitSkillBtn(_skill1, wnd.btnSkill1, _m_Skill1Icon);
			InitSkillBtn(_skill2, wnd.btnSkill2, _m_Skill2Icon);
		}

		private void InitSkillBtn(PlayerSkillInfo _skill, UnityEngine.UI.Button _btn, WCGGuiWndSprite _icon)
		{
			// SkillType 0 counts as no skill, the same as null.
			bool has = null != _skill && _skill.SkillType != 0;
			ALUGUICommon.setGameObjEnable(_btn, has);
			if (has)
			{
				RefData.AstrologyTypeDoc doc = RefData.AstrologyTypeDocTable.AstrologyTypeDocsByKey(_skill.SkillType);
				// The icon comes from the first AstrologyIcon entry of the skill type's doc.
				_icon.setTexture(doc.AstrologyIcon(0).Value.MainId, doc.AstrologyIcon(0).Value.SubId);
				// The button starts disabled; SetSkillCountdown enables it when the countdown
				// ends.
				ALUGUICommon.setButtonEnable(_btn, false);
			}
		}

		public void SetPlayerHalo(List<int> _attackHalo, List<int> _defenceHalo, List<int> _attackItems, List<int> _defenceItems)
		{
			_m_AttackHalo.InitHaloInfo(_attackHalo);
			_m_DefenceHalo.InitHaloInfo(_defenceHalo);
			// Each item marker shows only for a non-null, non-empty list.
			ALUGUICommon.setGameObjEnable(wnd.goAttackItem, null != _attackItems && _attackItems.Count > 0);
			ALUGUICommon.setGameObjEnable(wnd.goDefenceItem, null != _defenceItems && _defenceItems.Count > 0);
		}

		public void InitHeroItem(uint _instanceID, int _teamIndex, uint _sp, RefData.Actor _actorRef)
		{
			// A negative slot, or a mono with no card to copy, leaves the HUD unchanged.
			if (_teamIndex < 0 || 0 == wnd.heroItemList.Count)
			{
				return;
			}
			// The window holds as many cards as its heroes: a team slot past the last card gets copies of the first.
			while (_teamIndex >= wnd.heroItemList.Count)
			{
				// For example, with 3 cards and slot 4, cards 3 and 4 are cloned from card 0 under
				// the parent of card 0 and named card 0's name plus 3 and plus 4.
				GUIMonoBattleHeroItem card = UnityEngine.Object.Instantiate(wnd.heroItemList[0], wnd.heroItemList[0].transform.parent);
				card.name = wnd.heroItemList[0].name + wnd.heroItemList.Count;
				wnd.heroItemList.Add(card);
				// The wrapper list and the mono list grow together, so their indices stay aligned.
				_m_HeroItemList.Add(new GUIWndBattleHeroItem(card));
			}
			_m_HeroItemList[_teamIndex].showWnd();
			_m_HeroItemList[_teamIndex].InitInfo(_instanceID, _sp, _actorRef, _m_IsReplay);
		}

		public void SetHeroHp(int _teamIndex, float _rate)
		{
			// Out-of-range slots are ignored here; unlike InitHeroItem, these calls never create
			// cards.
			if (_teamIndex >= 0 && _teamIndex < _m_HeroItemList.Count)
			{
				_m_HeroItemList[_teamIndex].SetHPVale(_rate);
			}
		}

		public void SetHeroSp(int _teamIndex, float _rate)
		{
			if (_teamIndex >= 0 && _teamIndex < _m_HeroItemList.Count)
			{
				_m_HeroItemList[_teamIndex].SetSPVale(_rate);
			}
		}

		/// <summary>
		/// A side's bar is its heroes' hp over the side's full hp (0 when that is 0).
		/// </summary>
		public void RefreshCompHP(Comp _comp, float _hp)
		{
			if (_comp == Comp.Attacker)
			{
				// For example, a full hp of 2000 and a current hp of 500 set the bar to 0.25; a
				// maximum of 0 or less sets 0 instead of dividing.
				wnd.sldAttackHp.value = _m_AttackHpMax <= 0f ? 0f : _hp / _m_AttackHpMax;
			}
			else
			{
				wnd.sldDefenceHp.value = _m_DefenceHpMax <= 0f ? 0f : _hp / _m_DefenceHpMax;
			}
		}

		/// <summary>
		/// Replaces the defence maximum and refills that bar, so later RefreshCompHP calls divide
		/// by the new value.
		/// </summary>
		public void RefreshEnemyHpMax(float _hpMax)
		{
			_m_DefenceHpMax = _hpMax;
			wnd.sldDefenceHp.value = 1f;
		}

		public void RefreshCityWallHp(float _rate)
		{
			// The rate goes to the slider unchanged; the caller passes a ratio, not an hp value.
			wnd.sldCityWall.value = _rate;
		}

		/// <summary>
		/// Both return SetSkillCountdown's result: true once that slot's countdown is over or when
		/// the slot has no skill.
		/// </summary>
		public bool SetSkill1Countdown(float _elapsed)
		{
			return SetSkillCountdown(_m_Skill1, wnd.btnSkill1, wnd.txtSkill1Cd, _elapsed);
		}

		public bool SetSkill2Countdown(float _elapsed)
		{
			return SetSkillCountdown(_m_Skill2, wnd.btnSkill2, wnd.txtSkill2Cd, _elapsed);
		}

		/// <summary>
		/// Shows the whole seconds left of the skill's countdown; at 0 the button opens (not in a replay).
		/// True once done (or with no skill there).
		/// </summary>
		private bool SetSkillCountdown(PlayerSkillInfo _skill, UnityEngine.UI.Button _btn, UnityEngine.UI.Text _txt, float _elapsed)
		{
			if (null == _skill || _skill.SkillType == 0)
			{
				return true;
			}
			// For example, SkillCD 10 with 3.4 elapsed leaves 6.6, shown as 7 with the button off;
			// from 10 elapsed on, left is 0 or less, the text hides and the button opens.
			float left = (float)_skill.SkillCD - _elapsed;
			bool done = left <= 0f;
			ALUGUICommon.setGameObjEnable(_txt, !done);
			ALUGUICommon.setLabelTxt(_txt, Mathf.CeilToInt(left));
			// IsRelease keeps a cast skill's button closed even after its countdown is done.
			ALUGUICommon.setButtonEnable(_btn, done && !_m_IsReplay && !_skill.IsRelease);
			return done;
		}

		public void SetBattleBtnShow(bool _isShow)
		{
			ALUGUICommon.setGameObjEnable(wnd.goBattleBtn, _isShow);
		}

		public void HideSkillBtn()
		{
			for (int i = 0; i < _m_HeroItemList.Count; i++)
			{
				_m_HeroItemList[i].HideSkillBtn();
			}
		}

		public void RestoreSkillBtn()
		{
			for (int i = 0; i < _m_HeroItemList.Count; i++)
			{
				_m_HeroItemList[i].RestoreSkillBtn();
			}
		}

		/// <summary>
		/// Read only after the handlers that use it have checked BattleControllerMono.IsValid().
		/// </summary>
		private SLGBattle.Input.IInputService inputService
		{
			get { return SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService; }
		}

		private void BtnSkill1OnClick(GameObject _go)
		{
			CastPlayerSkill(_m_Skill1, wnd.btnSkill1);
		}

		private void BtnSkill2OnClick(GameObject _go)
		{
			CastPlayerSkill(_m_Skill2, wnd.btnSkill2);
		}

		/// <summary>
		/// A skill casts once, after its countdown, never in a replay.
		/// </summary>
		private void CastPlayerSkill(PlayerSkillInfo _skill, UnityEngine.UI.Button _btn)
		{
			// The countdown rule holds through the button's interactable state, which
			// SetSkillCountdown sets; a missing battle controller also drops the tap.
			if (null == _skill || _skill.IsRelease || _m_IsReplay || !_btn.interactable || !SingletonMonoBehaviour<BattleControllerMono>.IsValid())
			{
				return;
			}
			inputService.OnCastPlaySkill(Comp.Attacker, _skill);
			// The button closes right after the cast request is sent.
			ALUGUICommon.setButtonEnable(_btn, false);
		}

		private void BtnAutoOnClick(GameObject _go)
		{
			if (_m_IsReplay || !SingletonMonoBehaviour<BattleControllerMono>.IsValid())
			{
				return;
			}
			// The new state is stored in SettingMgr as well as sent to the battle's input service.
			_m_IsAutoFight = !_m_IsAutoFight;
			Singleton<SettingMgr>.instance.isAutoFight = _m_IsAutoFight;
			ALUGUICommon.setGameObjEnable(wnd.goAutoOn, _m_IsAutoFight);
			inputService.OnAutoFightChg(_m_IsAutoFight);
		}

		/// <summary>
		/// Speed goes 1x, 2x, 1x...; the choice is kept in the settings for the next battles.
		/// </summary>
		private void BtnSpeedOnClick(GameObject _go)
		{
			if (!SingletonMonoBehaviour<BattleControllerMono>.IsValid())
			{
				return;
			}
			// Any stored speed above 1 goes back to 1 and anything else becomes 2: 2 becomes 1, 1
			// becomes 2, and 1.5 becomes 1.
			float speed = Singleton<SettingMgr>.instance.battleSpeed > 1f ? 1f : 2f;
			Singleton<SettingMgr>.instance.battleSpeed = speed;
			inputService.OnTimeScaleChange(speed);
			// Unity's global time scale is set too, so every update using scaled time runs at this
			// speed, not only the battle's.
			Time.timeScale = speed;
			ALUGUICommon.setLabelTxt(wnd.txtSpeed, "x" + speed);
		}

		private void BtnPauseOnClick(GameObject _go)
		{
			// Pause opens even in a replay and passes the level ID to the pause window.
			SLGBasicUIWnd<GUIWndBattlePause, GUIMonoBattlePause>.instance.ShowWnd(_m_LevelID);
		}

		private void BtnSkipOnClick(GameObject _go)
		{
			if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
			{
				// Only sets the input service's skip flag; nothing else changes here.
				inputService.Skip = true;
			}
		}
	}
}
