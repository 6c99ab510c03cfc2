/*
 * Mirrors the battle logic in Unity objects: actor models, hero life bars, bullets, pooled effects
 * and floating hurt-tip text, each kept in dictionaries keyed by actor or bullet instance id.
 * Initialize builds the art-font glyph map and registers the view as a listener on the battle
 * entity; each logic event then arrives in one of the On… handlers, which look up the actor's view
 * and skip actors that have none. Hero and player skill shows set the time scale to zero and queue
 * mono tasks that later restore the speed and undo the show. Effects come from the preload
 * manager's pool and go back to it when they expire, when explicitly removed, or when the battle
 * ends. TearDown unregisters, destroys every view, clears all maps and sets a flag so that a late
 * EndSkill does nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GarvaFen;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGBattle.View
{
	public sealed partial class UnityGameView : IHeroSkillStateListener, ISkillListener, IPlayerSkillStateListener, ISkillEffectListener, IShieldChgListener, IDotChgListener, IAddHeroStatusListener, IStatusDisappearListener, IGameView, IWoundListener, IBattleGroundStateListener, IBattleStateListener, IHealListener, IBuffAddNoticeListener, IBuffDisappearNoticeListener, ISkipListener, IDodgeNoticeListener, IAngerSkillChgListener, IImmuneNoticeListener, IInitializeSystem, ITearDownSystem
	{
		/// <summary>
		/// Deferred callback into EndSkill. One instance is created lazily and queued again for
		/// every hero skill show, because EndSkill counts pending ends rather than telling its
		/// tasks apart.
		/// </summary>
		private class EndSkillTask : _IALBaseMonoTask
		{
			private UnityGameView _m_view;

			public EndSkillTask(UnityGameView _view)
			{
				_m_view = _view;
			}

			public void deal()
			{
				_m_view.EndSkill();
			}
		}

		/// <summary>
		/// Runs once a player skill's effect play time has passed. It restores the speed, sets the
		/// player skill state to Over, which OnPlayerSkillState maps to EndPlayerSkill, and
		/// restarts the sounds that PlayerSkillShow paused.
		/// </summary>
		private class DelayTask : _IALBaseMonoTask
		{
			private Contexts _m_Contexts;

			public DelayTask(Contexts _contexts)
			{
				_m_Contexts = _contexts;
			}

			public void deal()
			{
				// Restores the battle speed from settings, not the scale that was in effect before
				// the pause; an open pause window keeps the battle held.
				if (!SLGBasicUIWnd<GUIWndBattlePause, GUIMonoBattlePause>.instance.isShow)
				{
				_m_Contexts.meta.service.I.inputService.OnTimeScaleChange(Singleton<SettingMgr>.instance.battleSpeed);

				Time.timeScale = Singleton<SettingMgr>.instance.battleSpeed;
				}
				
				// Skill id 0 goes with the Over state, so the next Start with a real id is a new
				// value.
				_m_Contexts.logic.ReplacePlayerSkillState(PlayerSkillState.PlayerSkillOver, 0);

				Singleton<PlayAudioMgr>.instance.RestartALLSound();
			}
		}

		/// <summary>
		/// Ends the black-screen freeze of a hero skill after BlackScreenFreezeTime, while the
		/// silhouette part of the show keeps running until EndSkillTask fires. If the pause window
		/// is open, it leaves the battle frozen.
		/// </summary>
		private class TimePauseTask : _IALBaseMonoTask
		{
			public void deal()
			{
				if (SLGBasicUIWnd<GUIWndBattlePause, GUIMonoBattlePause>.instance.isShow) return;
				// The input service and Unity's time scale are always changed together, so the
				// logic and the rendering run at the same speed.
				SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(Singleton<SettingMgr>.instance.battleSpeed);
				Time.timeScale = Singleton<SettingMgr>.instance.battleSpeed;
			}
		}

		/// <summary>
		/// Shared by every hero skill show; EndSkill relies on the _m_SkillEndsDue count, not on
		/// which queued instance fires.
		/// </summary>
		private EndSkillTask _m_EndSkillTask;

		/// <summary>
		/// Replaced on each hero skill show; an earlier instance that is already queued still runs.
		/// </summary>
		private TimePauseTask _m_TimePauseTask;

		/// <summary>
		/// Table row of the hero-skill flash effect on show. It is paired with _m_SfxMono, because
		/// pushing an effect back to the pool needs both the row and the instance.
		/// </summary>
		private Sfx _m_SfxData;

		private DelayTask _m_DelayTask;

		/// <summary>
		/// Set as the last step of TearDown and read by EndSkill.
		/// </summary>
		private bool _m_TearDown;

		private Contexts _m_Contexts;

		/// <summary>
		/// Actor views, filled only by the OnCreateActorView callback. A logic entity can exist
		/// without an entry, which is why nearly every handler checks ContainsKey first.
		/// </summary>
		private Dictionary<uint, ActorViewObj> actorViewDic;

		/// <summary>
		/// Life bars, created for HERO actors only, so soldiers and towers never have an entry.
		/// </summary>
		private Dictionary<uint, LifeBarViewObj> lifeBarDic;
		private Dictionary<int, BulletViewObj> bulletViewDic;

		/// <summary>
		/// Maps an art-font description key, such as "miss_logo" or a digit prefix followed by a
		/// digit, to the char code of its glyph. GetTextPrefixion builds tip text from these codes.
		/// </summary>
		private Dictionary<string, int> _m_FontDic;

		/// <summary>
		/// Reused text buffer for hurt tips. GetTextPrefixion clears it on entry and returns a copy
		/// through ToString.
		/// </summary>
		private StringBuilder _content;

		/// <summary>
		/// Reused buffer for building the font-dictionary key of each glyph.
		/// </summary>
		private StringBuilder _prefixContent;

		/// <summary>
		/// Scratch lists for UpdateBuffIcon, cleared at the start of every call and rebuilt there.
		/// </summary>
		private List<Buff> _m_BuffIconList;

		private List<BuffIcon> _m_BuffIconData;

		/// <summary>
		/// Only allocates the collections and stores the contexts. Listeners are registered later,
		/// in Initialize.
		/// </summary>
		public UnityGameView(Contexts _contexts)
        {
			_m_ActorSfxViewDic = new Dictionary<uint, List<ActorSfxViewObj>>();
			_m_UniqueSfxViewDic = new Dictionary<uint, List<ActorSfxViewObj>>();
			actorViewDic = new Dictionary<uint, ActorViewObj>();
			lifeBarDic = new Dictionary<uint, LifeBarViewObj>();
			bulletViewDic = new Dictionary<int, BulletViewObj>();
			actorModel2DList = new List<LANRARIAActorModel>();
			_m_FontDic = new Dictionary<string, int>();
			_content = new StringBuilder();
			_prefixContent = new StringBuilder();
			_m_BuffIconList = new List<Buff>();
			_m_BuffIconData = new List<BuffIcon>();
			_m_Contexts = _contexts;
			_m_TearDown = false;
		}

		/// <summary>
		/// Only the Start state starts a show. Over is written by EndSkill itself and needs no
		/// action here. Exceptions are logged so that a failing view step does not propagate into
		/// the code that raised the event.
		/// </summary>
		public void OnHeroSkillState(LogicEntity entity, HeroSkillState HeroSkillStatus, uint HeroInstanceID)
		{
			try
			{
				if (HeroSkillStatus == HeroSkillState.HeroSkillStart)
				{
					HeroSkillShow();
				}
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Shows a hero skill: the hero is raised to the cast layer, the mask plane goes on, the
		/// battle buttons are hidden, a flash effect is attached to the hero, and time freezes. Two
		/// queued tasks then lift the freeze and end the show.
		/// </summary>
		private void HeroSkillShow()
		{
			if (_m_EndSkillTask == null)
			{
				_m_EndSkillTask = new EndSkillTask(this);
			}
			// The state is reread from the context, not from the event argument. An instance id of
			// 0 means no hero is casting.
			if (_m_Contexts.logic.heroSkillState.HeroSkillStatus != HeroSkillState.HeroSkillStart)
			{
				return;
			}
			if (_m_Contexts.logic.heroSkillState.HeroInstanceID == 0)
			{
				return;
			}
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_Contexts.logic.heroSkillState.HeroInstanceID);
			// A hero whose view is not loaded yet has nothing to show the skill on.
			if (entityWithActorInstanceInstanceId == null || entityWithActorInstanceInstanceId.isActorDead || !actorViewDic.ContainsKey(_m_Contexts.logic.heroSkillState.HeroInstanceID))
			{
				return;
			}
			// A skill still shown (its end task not run yet) gives way: its hero goes back to the unit layer and
			// its flash back to the pool.
			if (_m_SkillHeroId != 0)
			{
				_m_Contexts.meta.service.I.gameViewService.ActorHierarchyChg(_m_SkillHeroId, LANRARIAResCommon.LANRARIA_C_LAYER_UNIT, 1f);
				if (_m_SfxMono != null)
				{
					SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_SfxData, _m_SfxMono);
				}
			}
			// Remembered so that a show starting before this one ends can put this hero back on
			// the unit layer.
			_m_SkillHeroId = _m_Contexts.logic.heroSkillState.HeroInstanceID;
			// Scale 1.5 enlarges the casting hero. ActorHierarchyChg also greys every other hero's
			// life bar because the layer is not the unit layer.
			_m_Contexts.meta.service.I.gameViewService.ActorHierarchyChg(_m_Contexts.logic.heroSkillState.HeroInstanceID, LANRARIAResCommon.C_CAST_SKILL_LAYER, 1.5f);
			SkillMask(true);
			SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.SetBattleBtnShow(false);
			_m_SfxData = SfxTable.SfxsByKey(GeneralTable.Instance.HeroSkilllFlashSfx);
			// The pooled effect is kept in fields so EndSkill can push the same instance back.
			_m_SfxMono = SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.popCacheGo(_m_SfxData);
			if (_m_SfxMono != null)
			{
				_m_SfxMono.setEnable();
				ActorViewObj actorViewObj = actorViewDic[_m_Contexts.logic.heroSkillState.HeroInstanceID];
				_m_SfxMono.transform.SetParent(actorViewObj.ModelGo.transform);
				_m_SfxMono.transform.localPosition = new Vector3(0f, 0f, 0f);
				// The flash is drawn at three times the model's local scale.
				_m_SfxMono.transform.localScale = new Vector3(3f, 3f, 3f);
				_m_SfxMono.setLayer(LANRARIAResCommon.C_CAST_SKILL_LAYER);
				// The component stays on the effect across pool reuse, so its timer is reset on
				// every show.
				_m_SfxMono.AddMissingComponent<UnscaledTimeEffect>().ResetTime();
			}
			_m_TimePauseTask = new TimePauseTask();
			// Freeze. TimePauseTask lifts it after BlackScreenFreezeTime. EndSkillTask fires after
			// SilhouetteTime plus that time. For example, with a freeze of 1 and a silhouette time
			// of 2, the speed returns at 1 and the show ends at 3.
			SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(0f);
			Time.timeScale = 0f;
			float blackScreenFreezeTime = GeneralTable.Instance.BlackScreenFreezeTime;
			ALMonoTaskMgr.instance.addLaterMonoTask(_m_TimePauseTask, blackScreenFreezeTime);
			// Incremented once per queued EndSkillTask; EndSkill decrements it once per run.
			_m_SkillEndsDue++;
			ALMonoTaskMgr.instance.addLaterMonoTask(_m_EndSkillTask, entityWithActorInstanceInstanceId.actorInstance.ActorRef.SilhouetteTime + blackScreenFreezeTime);
		}

		private void SkillMask(bool _isShow)
		{
			SingletonMonoBehaviour<BattleControllerMono>.Instance.maskPlane.SetActive(_isShow);
		}

		/// <summary>
		/// Undoes HeroSkillShow once the last pending end task runs. The hero goes back to the unit
		/// layer at scale 1 (which also removes the grey from every life bar), the mask is removed,
		/// the buttons come back and the flash returns to the pool.
		/// </summary>
		public void EndSkill()
		{
			// The end task can fire after the battle is over; a torn-down view has nothing to undo.
			if (_m_TearDown)
			{
				return;
			}
			// Of skills shown one over another, the last one's end task ends the show.
			if (--_m_SkillEndsDue > 0)
			{
				return;
			}
			_m_SkillHeroId = 0;
			LogicContext logic = _m_Contexts.logic;
			// Uses the hero id in the logic state, which is then reset to 0 by the HeroSkillOver
			// write at the end.
			_m_Contexts.meta.service.I.gameViewService.ActorHierarchyChg(logic.heroSkillState.HeroInstanceID, LANRARIAResCommon.LANRARIA_C_LAYER_UNIT, 1f);
			SkillMask(false);
			SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.SetBattleBtnShow(true);
			SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_SfxData, _m_SfxMono);
			_m_Contexts.logic.ReplaceHeroSkillState(HeroSkillState.HeroSkillOver, 0u);
		}

		/// <summary>
		/// Plays one-shot sounds at the caster's model. A skill-type tip plays both the hero's
		/// shout and the hero's skill sound; any other tip plays the soldier sound for NORMAL
		/// actors or the hero's normal-attack sound otherwise. Ids missing from the audio table are
		/// logged, not thrown.
		/// </summary>
		public void OnSkill(LogicEntity entity, SkillLevelData SkillLevelRef, FP CastTime, FP Duration, FP HitDelay, bool IsHited, uint OwerInstanceId, uint TargetInstanceId, int BulletId, EWCGSpecialHurtTipType HurtTipType, bool IsCastSkill, TSVector Towards)
		{
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(OwerInstanceId);
			if (entityWithActorInstanceInstanceId == null || entityWithActorInstanceInstanceId.isActorDead)
			{
				return;
			}
			if (!actorViewDic.ContainsKey(entityWithActorInstanceInstanceId.actorInstance.InstanceId))
			{
				return;
			}
			ActorViewObj actorViewObj = actorViewDic[entityWithActorInstanceInstanceId.actorInstance.InstanceId];
			int shoutSoundId;
			int skillSoundId;
			if (HurtTipType == EWCGSpecialHurtTipType.Skill)
			{
				shoutSoundId = TransitionUtil.GetBattleHeroShoutSound(entityWithActorInstanceInstanceId.actorInstance.ActorRef.Id);

				if (AudioTable.ContainsKey(shoutSoundId))
				{
					Singleton<PlayAudioMgr>.instance.playOneShotClip(shoutSoundId, actorViewObj.ModelGo.transform, Vector3.zero);
				}
				else
				{
					Debug.LogError("音乐ID不存在配置出错" + shoutSoundId);
				}

				skillSoundId = TransitionUtil.GetBattleHeroSkillSound(entityWithActorInstanceInstanceId.actorInstance.ActorRef.Id);

				if (AudioTable.ContainsKey(skillSoundId))
				{
					Singleton<PlayAudioMgr>.instance.playOneShotClip(skillSoundId, actorViewObj.ModelGo.transform, Vector3.zero);
				}
				else
				{
					Debug.LogError("音乐ID不存在配置出错" + skillSoundId);
				}

			}
			else
			{
				int attackSoundId;
				if (entityWithActorInstanceInstanceId.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
				{
					attackSoundId = TransitionUtil.GetBattleSoilderSound(entityWithActorInstanceInstanceId.actorInstance.ActorRef.Id);
				}
				else
				{
					attackSoundId = TransitionUtil.GetBattleHeroNormalSound(entityWithActorInstanceInstanceId.actorInstance.ActorRef.Id);
				}

				if (AudioTable.ContainsKey(attackSoundId))
				{
					Singleton<PlayAudioMgr>.instance.playOneShotClip(attackSoundId, actorViewObj.ModelGo.transform, Vector3.zero);
				}
				else
				{
					Debug.LogError("音乐ID不存在配置出错" + attackSoundId);
				}

			}
		}

		/// <summary>
		/// Routes Start to PlayerSkillShow and Over to EndPlayerSkill; other states do nothing.
		/// </summary>
		public void OnPlayerSkillState(LogicEntity entity, PlayerSkillState PlayerSkillStatus, int SkillID)
		{
			try
			{
				switch (PlayerSkillStatus)
				{
				case PlayerSkillState.PlayerSkillStart:
					PlayerSkillShow(SkillID);
					break;
				case PlayerSkillState.PlayerSkillOver:
					EndPlayerSkill();
					break;
				}
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Shows a player skill full screen. For example, skill 30501 sends 305 with the release
		/// message (integer division by 100), and PassiveType 7 gives sound id 701. The sound is
		/// played with no parent transform.
		/// </summary>
		private void PlayerSkillShow(int _skillID)
		{
			AstrologyDoc astrologyDoc = AstrologyDocTable.AstrologyDocsByKey(_skillID);
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SKILL_RELEASE, _skillID / 100);
			int soundId = astrologyDoc.PassiveType * 100 + 1;
			if (AudioTable.ContainsKey(soundId))
			{
				Singleton<PlayAudioMgr>.instance.playOneShotClip(soundId, null, Vector3.zero);
			}
			// Both cameras are turned off, and the battle window is moved far off screen at
			// 10000,10000 rather than hidden; EndPlayerSkill moves it back to the origin.
			Singleton<LANRARIAGame>.instance.mainCamera.uiCamera.enabled = false;
			Singleton<LANRARIAGame>.instance.mainCamera.enabled = false;
			SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.getGameObj().transform.localPosition = new Vector3(10000f, 10000f, 0f);
			LANRARIASfxMono lanraRiaSfxMono = SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.popCacheGo(astrologyDoc.AstrologySfx.Value.MainId, astrologyDoc.AstrologySfx.Value.SubId);
			if (lanraRiaSfxMono != null)
			{
				// A copy of the pooled effect is what is shown, under goPlayerSkill;
				// EndPlayerSkill later deactivates this copy.
				_m_SkillGo = UnityEngine.Object.Instantiate(lanraRiaSfxMono);
				_m_SkillGo.AddMissingComponent<UnscaledTimeEffect>().ResetTime();
				_m_SkillGo.transform.SetParent(SingletonMonoBehaviour<BattleControllerMono>.Instance.goPlayerSkill.transform);
				_m_SkillGo.setEnable();
			}
			SingletonMonoBehaviour<BattleControllerMono>.Instance.goPlayerSkill.SetActive(true);
			// The freeze, the paused sounds and the DelayTask after SfxPlayTime belong together:
			// DelayTask restores the speed and the sounds, then moves the state to Over.
			_m_Contexts.meta.service.I.inputService.OnTimeScaleChange(0f);
			Time.timeScale = 0f;
			Singleton<PlayAudioMgr>.instance.PauseALLSound();
			_m_DelayTask = new DelayTask(_m_Contexts);
			ALMonoTaskMgr.instance.addLaterMonoTask(_m_DelayTask, astrologyDoc.SfxPlayTime);
		}

		/// <summary>
		/// Reverses the display part of PlayerSkillShow. The time scale is not touched here,
		/// because DelayTask restores it before setting the state to Over.
		/// </summary>
		private void EndPlayerSkill()
		{
			if (_m_SkillGo != null)
			{
				_m_SkillGo.gameObject.SetActive(false);
			}
			Singleton<LANRARIAGame>.instance.mainCamera.uiCamera.enabled = true;
			Singleton<LANRARIAGame>.instance.mainCamera.enabled = true;
			SingletonMonoBehaviour<BattleControllerMono>.Instance.goPlayerSkill.SetActive(false);
			SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.getGameObj().transform.localPosition = Vector3.zero;
		}

		/// <summary>
		/// Removes the buff's effect from the hero's unique list, matched by effect id, and
		/// destroys the notice entity. An SfxId of 0 means the buff has no effect.
		/// </summary>
		public void OnStatusDisappear(LogicEntity _entity, uint _heroInstanceId, Buff _buffInfo)
		{
			try
			{
				if (_buffInfo.SfxId != 0)
				{
					Sfx data = SfxTable.SfxsByKey(_buffInfo.SfxId);
					RemoveUniqueSfxObj(_heroInstanceId, data);
				}
				_entity.Destroy();
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Plays the buff's effect on the hero itself, passing the same entity as caster and
		/// target. It is kept as a unique effect, with no expiry, until OnStatusDisappear removes
		/// it. If PlaySfx returns null, CreateUniqueSfxObj logs the error.
		/// </summary>
		public void OnAddHeroStatus(LogicEntity _entity, uint _heroInstanceId, Buff _buffInfo)
		{
			try
			{
				if (_buffInfo.SfxId != 0)
				{
					LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_heroInstanceId);
					Sfx sfx = SfxTable.SfxsByKey(_buffInfo.SfxId);
					LANRARIASfxMono sfxMono = PlaySfx(entityWithActorInstanceInstanceId, entityWithActorInstanceInstanceId, sfx);
					CreateUniqueSfxObj(_heroInstanceId, sfx, sfxMono);
				}
				_entity.Destroy();
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Shows or removes a damage-over-time effect on the hero. The long id is narrowed to int
		/// for the table lookup, and an id of 0 is ignored.
		/// </summary>
		public void OnDotChg(LogicEntity entity, uint HeroInstanceId, long SfxID, bool IsSfxShow)
		{
			try
			{
				if (SfxID == 0)
				{
					return;
				}
				LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(HeroInstanceId);
				Sfx sfx = SfxTable.SfxsByKey((int)SfxID);
				if (IsSfxShow)
				{
					LANRARIASfxMono sfxMono = PlaySfx(entityWithActorInstanceInstanceId, entityWithActorInstanceInstanceId, sfx);
					CreateUniqueSfxObj(HeroInstanceId, sfx, sfxMono);
				}
				else
				{
					RemoveUniqueSfxObj(HeroInstanceId, sfx);
				}
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Refreshes the HP bar first, because the bar also shows the total of the hero's shields.
		/// Adding and removing the effect use the same general shield effect row, so
		/// RemoveUniqueSfxObj finds the added instance by its id.
		/// </summary>
		public void OnShieldChg(LogicEntity entity, uint HeroInstanceId, bool HasShield)
		{
			try
			{
				LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(HeroInstanceId);
				Sfx sfx = SfxTable.SfxsByKey(GeneralTable.Instance.SkillShieldSfx);
				UpdateActorHp(entityWithActorInstanceInstanceId, entityWithActorInstanceInstanceId.actorHp.Hp);
				if (HasShield)
				{
					LANRARIASfxMono sfxMono = PlaySfx(entityWithActorInstanceInstanceId, entityWithActorInstanceInstanceId, sfx);
					CreateUniqueSfxObj(HeroInstanceId, sfx, sfxMono);
				}
				else
				{
					RemoveUniqueSfxObj(HeroInstanceId, sfx);
				}
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Plays a skill's effect on the target. The effect is put on the timed list only when its
		/// Duration is positive. The event entity is marked for destruction rather than destroyed
		/// at once.
		/// </summary>
		public void OnSkillEffect(LogicEntity entity, uint CasterID, uint EffectTargetID, long SfxID, bool _castSkill)
		{
			try
			{
				Sfx sfx = SfxTable.SfxsByKey((int)SfxID);
				LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(CasterID);
				LogicEntity entityWithActorInstanceInstanceId2 = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(EffectTargetID);
				LANRARIASfxMono lanraRiaSfxMono = PlaySfx(entityWithActorInstanceInstanceId, entityWithActorInstanceInstanceId2, sfx, _castSkill);
				if (lanraRiaSfxMono != null && sfx.Duration > 0f)
				{
					CreateSfxViewObj(EffectTargetID, sfx, lanraRiaSfxMono);
				}
				entity.AddNeedDestroy(0);
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Takes an effect from the pool and places it on the target's view. It returns null when
		/// the target has no view or the pool gives nothing. Placement applies only to actors with
		/// a non-zero ModelType; otherwise the effect is just enabled. Callers keep the returned
		/// instance so that they can push it back later.
		/// </summary>
		private LANRARIASfxMono PlaySfx(LogicEntity _caster, LogicEntity _target, Sfx _sfxRef, bool _isCastSkill = false)
		{
			ActorInstanceComponent actorInstance = _target.actorInstance;
			if (!actorViewDic.ContainsKey(actorInstance.InstanceId))
			{
				return null;
			}
			ActorViewObj actorViewObj = actorViewDic[actorInstance.InstanceId];
			if (_sfxRef.BreakActorPos && actorViewObj == null)
			{
				return null;
			}
			LANRARIASfxMono lanraRiaSfxMono = SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.popCacheGo(_sfxRef);
			if (lanraRiaSfxMono == null)
			{
				return null;
			}
			lanraRiaSfxMono.setEnable();
			// The height is chosen by PlayPos and multiplied by ModelScale; any other PlayPos
			// keeps 0. For example, a CenterHeight of 1.2 and a ModelScale of 1.5 place the effect
			// 1.8 above the anchor.
			if (actorInstance.ActorRef.ModelType != 0)
			{
				float height = 0f;
				switch (_sfxRef.PlayPos)
				{
				case EnumPlayPos.FOOT:
					height = actorInstance.ActorRef.FootHeight;
					break;
				case EnumPlayPos.CENTER:
					height = actorInstance.ActorRef.CenterHeight;
					break;
				case EnumPlayPos.HEAD:
					height = actorInstance.ActorRef.HeadHeight;
					break;
				}
				float modelScale = actorInstance.ActorLvlRef.ModelScale;
				TSVector posV = _target.position.PosV3;
				Quaternion rotation = Quaternion.Euler((float)_target.direction.x, (float)_target.direction.y, (float)_target.direction.z);
				Transform actorGo = actorViewObj.ActorGo.transform;
				if (actorViewObj == null || actorGo == null)
				{
					Vector3 vector = new Vector3((float)posV.x, (float)posV.y, (float)posV.z);
					vector.y += height * modelScale;
					lanraRiaSfxMono.transform.position = vector;
					if (_sfxRef.FollowActorRotate)
					{
						lanraRiaSfxMono.transform.rotation = rotation;
					}
				}
				else if (_sfxRef.PlayRangePos == EnumSfxRangePosType.Target)
				{
					if (_sfxRef.SfxType == EnumHeroModelType.MODEL_2D)
					{
						lanraRiaSfxMono.transform.SetParent(actorGo);
					}
					else
					{
						lanraRiaSfxMono.transform.SetParent(actorViewObj.ModelGo.transform);
					}
					lanraRiaSfxMono.transform.localPosition = new Vector3(0f, height * modelScale, 0f);
					lanraRiaSfxMono.transform.localScale = actorViewObj.ActorGo.transform.localScale;
					if (_sfxRef.FollowActorRotate)
					{
						lanraRiaSfxMono.transform.localEulerAngles = actorViewObj.ActorGo.transform.localEulerAngles;
					}
				}
				else
				{
					lanraRiaSfxMono.transform.position = actorGo.position + new Vector3(0f, height * modelScale, 0f);
					lanraRiaSfxMono.transform.localScale = actorViewObj.ActorGo.transform.localScale;
					if (_sfxRef.FollowActorRotate)
					{
						lanraRiaSfxMono.transform.rotation = rotation;
					}
				}
				// An effect cast by a skill on its own caster goes to the cast-skill layer, so it
				// is drawn with the hero during a skill show.
				if (_isCastSkill && _target.actorInstance.InstanceId == _caster.actorInstance.InstanceId)
				{
					lanraRiaSfxMono.setLayer(LANRARIAResCommon.C_CAST_SKILL_LAYER);
				}
				// Each audio id is queued at most once in the sound manager's list.
				if (_sfxRef.AudioId != 0 && !_m_Contexts.logic.soundManage.PlaySoundID.Contains(_sfxRef.AudioId))
				{
					_m_Contexts.logic.soundManage.PlaySoundID.Add(_sfxRef.AudioId);
				}
			}
			return lanraRiaSfxMono;
		}

		/// <summary>
		/// The number of actor views created and not yet destroyed.
		/// </summary>
		public int ActorCount
		{
			get
			{
				return actorViewDic.Count;
			}
		}

		/// <summary>
		/// Registers empty timed and unique effect lists for the actor ahead of time. A second call
		/// for the same id logs an error and keeps the existing lists.
		/// </summary>
		public void PreloadActorSfxView(uint _actorInstId)
		{
			List<ActorSfxViewObj> actorSfxList = new List<ActorSfxViewObj>();
			if (!_m_ActorSfxViewDic.ContainsKey(_actorInstId))
			{
				_m_ActorSfxViewDic.Add(_actorInstId, actorSfxList);
			}
			else
			{
				Debug.LogError("PreloadActorSfxView已经存在ID" + _actorInstId);
			}
			List<ActorSfxViewObj> uniqueSfxList = new List<ActorSfxViewObj>();
			if (!_m_UniqueSfxViewDic.ContainsKey(_actorInstId))
			{
				_m_UniqueSfxViewDic.Add(_actorInstId, uniqueSfxList);
			}
			else
			{
				Debug.LogError("PreloadActorSfxView已经存在ID" + _actorInstId);
			}
		}

		/// <summary>
		/// Searches from the end and removes only the last-added effect with a matching id. For
		/// example, the list [A, B, A] becomes [A, B]; each stacked instance therefore needs its
		/// own removal.
		/// </summary>
		public void RemoveUniqueSfxObj(uint _actorInstId, Sfx _data)
		{
			if (!_m_UniqueSfxViewDic.ContainsKey(_actorInstId))
			{
				return;
			}
			int i = _m_UniqueSfxViewDic[_actorInstId].Count - 1;
			while (i >= 0)
			{
				ActorSfxViewObj actorSfxViewObj = _m_UniqueSfxViewDic[_actorInstId][i];
				if (actorSfxViewObj.SfxData.Id == _data.Id)
				{
					SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_UniqueSfxViewDic[_actorInstId][i].SfxData, _m_UniqueSfxViewDic[_actorInstId][i].SfxGo);
					_m_UniqueSfxViewDic[_actorInstId].Remove(_m_UniqueSfxViewDic[_actorInstId][i]);
					break;
				}
				i--;
			}
		}

		/// <summary>
		/// Unique effects have no expiry; they stay until RemoveUniqueSfxObj, CleanUniqueSfxObj or
		/// CleanSfxViewObj runs. A missing list is created on the spot, with an error logged, since
		/// PreloadActorSfxView should have created it.
		/// </summary>
		public void CreateUniqueSfxObj(uint _actorInstId, Sfx _data, LANRARIASfxMono _mono)
		{
			if (_mono == null)
			{
				Debug.LogError("特效加载错误");
				return;
			}
			ActorSfxViewObj item = default(ActorSfxViewObj);
			item.SfxGo = _mono;
			item.SfxData = _data;
			if (!_m_UniqueSfxViewDic.ContainsKey(_actorInstId))
			{
				List<ActorSfxViewObj> list = new List<ActorSfxViewObj>();
				list.Add(item);
				_m_UniqueSfxViewDic.Add(_actorInstId, list);
				Debug.LogError("应该预加载唯一人物特效列表" + _actorInstId);
			}
			else
			{
				_m_UniqueSfxViewDic[_actorInstId].Add(item);
			}
		}

		/// <summary>
		/// Returns all of the actor's unique effects to the pool and removes the key, so a later
		/// CreateUniqueSfxObj for that actor logs the missing-list error.
		/// </summary>
		public void CleanUniqueSfxObj(uint _actorInstId)
		{
			if (!_m_UniqueSfxViewDic.ContainsKey(_actorInstId))
			{
				return;
			}
			for (int i = _m_UniqueSfxViewDic[_actorInstId].Count - 1; i >= 0; i--)
			{
				SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_UniqueSfxViewDic[_actorInstId][i].SfxData, _m_UniqueSfxViewDic[_actorInstId][i].SfxGo);
				_m_UniqueSfxViewDic[_actorInstId].Remove(_m_UniqueSfxViewDic[_actorInstId][i]);
			}
			_m_UniqueSfxViewDic.Remove(_actorInstId);
		}

		/// <summary>
		/// The expiry is logic time plus Duration. For example, at time 12.5 with a Duration of 2,
		/// BattleSfxViewObjUpdate returns the effect once the logic time reaches 14.5.
		/// </summary>
		public void CreateSfxViewObj(uint _actorInstId, Sfx _data, LANRARIASfxMono _mono)
		{
			if (_mono == null)
			{
				Debug.LogError("特效加载错误");
				return;
			}
			ActorSfxViewObj item = default(ActorSfxViewObj);
			item.SfxGo = _mono;
			item.Durationtime = _m_Contexts.logic.time.Time + (FP)_data.Duration;
			item.SfxData = _data;
			if (!_m_ActorSfxViewDic.ContainsKey(_actorInstId))
			{
				List<ActorSfxViewObj> list = new List<ActorSfxViewObj>();
				list.Add(item);
				_m_ActorSfxViewDic.Add(_actorInstId, list);
				Debug.LogError("应该预加载唯一人物特效列表" + _actorInstId);
			}
			else
			{
				_m_ActorSfxViewDic[_actorInstId].Add(item);
			}
		}

		/// <summary>
		/// Clears both the timed and the unique effects of one actor and drops both keys.
		/// </summary>
		public void CleanSfxViewObj(uint _actorInstId)
		{
			if (_m_ActorSfxViewDic.ContainsKey(_actorInstId))
			{
				for (int i = _m_ActorSfxViewDic[_actorInstId].Count - 1; i >= 0; i--)
				{
					SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_ActorSfxViewDic[_actorInstId][i].SfxData, _m_ActorSfxViewDic[_actorInstId][i].SfxGo);
					_m_ActorSfxViewDic[_actorInstId].Remove(_m_ActorSfxViewDic[_actorInstId][i]);
				}
				_m_ActorSfxViewDic.Remove(_actorInstId);
			}
			if (_m_UniqueSfxViewDic.ContainsKey(_actorInstId))
			{
				for (int i = _m_UniqueSfxViewDic[_actorInstId].Count - 1; i >= 0; i--)
				{
					SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_UniqueSfxViewDic[_actorInstId][i].SfxData, _m_UniqueSfxViewDic[_actorInstId][i].SfxGo);
					_m_UniqueSfxViewDic[_actorInstId].Remove(_m_UniqueSfxViewDic[_actorInstId][i]);
				}
				_m_UniqueSfxViewDic.Remove(_actorInstId);
			}
		}

		/// <summary>
		/// Walks each list backwards, so removing an item does not shift the ones not yet visited.
		/// Keys stay in the dictionary even when their list becomes empty.
		/// </summary>
		public void BattleSfxViewObjUpdate()
		{
			foreach (KeyValuePair<uint, List<ActorSfxViewObj>> item in _m_ActorSfxViewDic)
			{
				for (int i = item.Value.Count - 1; i >= 0; i--)
				{
					FP time = _m_Contexts.logic.time.Time;
					ActorSfxViewObj actorSfxViewObj = item.Value[i];
					if (time >= actorSfxViewObj.Durationtime)
					{
						SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(item.Value[i].SfxData, item.Value[i].SfxGo);
						item.Value.Remove(item.Value[i]);
					}
				}
			}
		}

		/// <summary>
		/// Callback from ActorViewObj once a view exists. Dictionary.Add throws on a repeated id.
		/// 2D models are also listed so that Actor2DModeStateUpdate ticks their state machines.
		/// </summary>
		private void OnCreateActorView(ActorViewObj _actorViewObj)
		{
			if (_actorViewObj != null)
			{
				actorViewDic.Add(_actorViewObj.ActorInstanceId, _actorViewObj);
				if (_actorViewObj.ActorModel2D != null)
				{
					actorModel2DList.Add(_actorViewObj.ActorModel2D);
				}
			}
		}

		public void CreateActorView(uint _actorInstId)
		{
			ActorViewObj actorViewObj = new ActorViewObj(_m_Contexts);
			actorViewObj.CreateActorView(_actorInstId, OnCreateActorView);
		}

		/// <summary>
		/// The 2D model is dropped from the tick list before the view is destroyed, so its state
		/// machine is not ticked again.
		/// </summary>
		public void DestroyActorView(uint _actorInstId)
		{
			if (!actorViewDic.ContainsKey(_actorInstId))
			{
				return;
			}
			ActorViewObj actorViewObj = actorViewDic[_actorInstId];
			if (actorViewObj == null)
			{
				return;
			}
			if (actorViewObj.ActorModel2D != null)
			{
				actorModel2DList.Remove(actorViewObj.ActorModel2D);
			}
			actorViewObj.DestroyActorView(false);
			actorViewDic.Remove(_actorInstId);
		}

		/// <summary>
		/// Per-update step: it expires timed effects first, then ticks every 2D model's state
		/// machine.
		/// </summary>
		public void Actor2DModeStateUpdate()
		{
			BattleSfxViewObjUpdate();
			for (int i = 0; i < actorModel2DList.Count; i++)
			{
				actorModel2DList[i].FSM.deal();
			}
		}

		/// <summary>
		/// Hero life bars only. The HP ratio is current over maximum, with 0 when the maximum is 0.
		/// The anger ratio is Sp over HeroAngerMaxValue; for example, 50 over 100 is 0.5. Heroes on
		/// a battleground above 1 start hidden until OnBattleGroundState shows them.
		/// </summary>
		public void CreateLifeBarView(LogicEntity _logicEntity)
		{
			if (!_logicEntity.hasActorInstance)
			{
				return;
			}
			Actor actor = ActorTable.ActorsByKey(_logicEntity.actorInstance.ActorRef.Id);
			if (actor.ActorType != EnumActorType.HERO)
			{
				return;
			}
			ActorLvl actorLvl = ActorLvlTable.ActorLvlsByKey(_logicEntity.actorInstance.ActorRef.Id);
			EWCGRelationType type = ((_logicEntity.actorInstance.Comp == Comp.Player) ? EWCGRelationType.FRIENDHERO : EWCGRelationType.ENEMY);
			FP hp = ((_logicEntity.actorInstance.Properties.Hp == 0) ? 0 : (_logicEntity.actorHp.Hp / _logicEntity.actorInstance.Properties.Hp));
			
			FP sp = (FP)((float)_logicEntity.actorSp.Sp / GeneralTable.Instance.HeroAngerMaxValue);
			LifeBarViewObj lifeBarViewObj = new LifeBarViewObj();
			lifeBarViewObj.CreateLifeBar(actor, actorLvl, type, (float)hp, (float)sp);
			lifeBarDic.Add(_logicEntity.actorInstance.InstanceId, lifeBarViewObj);
			if (_logicEntity.actorInstance.BattlegroundID > 1)
			{
				HideLifeBar(_logicEntity.actorInstance.InstanceId);
			}
		}

		/// <summary>
		/// Follows the actor on screen. The bar height is BloodPosY × ModelScale × 0.0001 world
		/// units; for example, 20000 at scale 1 gives 2.0. It is combined with the logic x and z,
		/// projected by the control camera, and converted to a UI anchored position. Hidden bars
		/// are skipped.
		/// </summary>
		public void UpdateLifeBarPos(LogicEntity _logicEntity)
		{
			if (!_logicEntity.hasPosition)
			{
				return;
			}
			if (!_logicEntity.hasActorInstance)
			{
				return;
			}
			if (!lifeBarDic.ContainsKey(_logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			LifeBarViewObj lifeBarViewObj = lifeBarDic[_logicEntity.actorInstance.InstanceId];
			if (lifeBarViewObj == null || !lifeBarViewObj.BloodBar.isShow)
			{
				return;
			}
			float barHeight = (float)lifeBarViewObj.ActorRef.BloodPosY * (float)lifeBarViewObj.ActorLvlRef.ModelScale * 0.0001f;
			Vector3 worldPoint = new Vector3((float)_logicEntity.position.PosV3.x, barHeight, (float)_logicEntity.position.PosV3.z);
			worldPoint = LANRARIACameraController.instance.controlCamera.WorldToScreenPoint(worldPoint);
			lifeBarViewObj.ActorLifeBarGo.anchoredPosition = _AALMonoMain.instance.swapUIVector(worldPoint);
		}

		/// <summary>
		/// The bar value is read from the entity's actorSp component and divided by
		/// HeroAngerMaxValue.
		/// </summary>
		public void UpdateActorSp(LogicEntity _logicEntity, FP _sp)
		{
			if (!_logicEntity.hasPosition)
			{
				return;
			}
			if (!_logicEntity.hasActorInstance)
			{
				return;
			}
			if (!_logicEntity.hasActorSp)
			{
				return;
			}
			if (!lifeBarDic.ContainsKey(_logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			LifeBarViewObj lifeBarViewObj = lifeBarDic[_logicEntity.actorInstance.InstanceId];
			if (lifeBarViewObj == null)
			{
				return;
			}
			float sp = (float)_logicEntity.actorSp.Sp / GeneralTable.Instance.HeroAngerMaxValue;
			lifeBarViewObj.BloodBar.RefreshSpBarValue(sp);
		}

		/// <summary>
		/// Derives three bar values. For example, with a maximum of 1000, HP of 800 and a shield of
		/// 300: hpRate is 0.8, the total is 1100, which is above the maximum, so totalRate is 1 and
		/// overflowRate is 0.1. With HP of 500 and a shield of 200, totalRate is 0.7 and
		/// overflowRate is 0. The shield sum is passed truncated to an int.
		/// </summary>
		public void UpdateActorHp(LogicEntity _logicEntity, FP _hp)
		{
			if (!_logicEntity.hasPosition)
			{
				return;
			}
			if (!_logicEntity.hasActorInstance)
			{
				return;
			}
			if (!_logicEntity.hasActorHp)
			{
				return;
			}
			if (!lifeBarDic.ContainsKey(_logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			LifeBarViewObj lifeBarViewObj = lifeBarDic[_logicEntity.actorInstance.InstanceId];
			if (lifeBarViewObj == null)
			{
				return;
			}
			FP hpRate = TSMath.Min(_logicEntity.actorHp.Hp / _logicEntity.actorInstance.Properties.Hp, 1);
			FP shieldValue = 0;
			FP totalRate = 0;
			FP overflowRate = 0;
			if (_logicEntity.hasShieldManage && _logicEntity.shieldManage.ShieldInfoList.Count > 0)
			{
				for (int i = 0; i < _logicEntity.shieldManage.ShieldInfoList.Count; i++)
				{
					shieldValue += _logicEntity.shieldManage.ShieldInfoList[i].ShieldVale;
				}
			}
			if (_logicEntity.actorInstance.Properties.Hp <= 0)
			{
				totalRate = 0;
			}
			FP totalValue = shieldValue + _logicEntity.actorHp.Hp;
			if (totalValue > _logicEntity.actorInstance.Properties.Hp)
			{
				overflowRate = (totalValue - _logicEntity.actorInstance.Properties.Hp) / _logicEntity.actorInstance.Properties.Hp;
				totalRate = (FP)1f;
			}
			else
			{
				totalRate = totalValue / _logicEntity.actorInstance.Properties.Hp;
			}
			lifeBarViewObj.BloodBar.RefreshHpBarValue((float)hpRate, (int)(long)shieldValue, (float)totalRate, (float)overflowRate);
		}

		/// <summary>
		/// Destroys the hero's bar and removes its entry; actors with no bar are ignored.
		/// </summary>
		public void DestroyLifeBar(LogicEntity _logicEntity)
		{
			if (!lifeBarDic.ContainsKey(_logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			LifeBarViewObj lifeBarViewObj = lifeBarDic[_logicEntity.actorInstance.InstanceId];
			if (lifeBarViewObj == null)
			{
				return;
			}
			lifeBarViewObj.DestroyLifeBar();
			lifeBarDic.Remove(_logicEntity.actorInstance.InstanceId);
		}

		/// <summary>
		/// Reads font rows with keys 1 through Count; if two rows share a description, the first
		/// one is kept. The skip listener goes on a new meta entity, and the battle listeners go on
		/// the battle entity through RegListener.
		/// </summary>
		public void Initialize()
		{
			for (int i = 1; i <= ArtFontTable.Count; i++)
			{
				ArtFont artFont = ArtFontTable.ArtFontsByKey(i);
				if (!_m_FontDic.ContainsKey(artFont.Des))
				{
					_m_FontDic.Add(artFont.Des, artFont.Index);
				}
			}
			_m_Contexts.meta.CreateEntity().AddSkipListener(this);
			RegListener();
		}

		/// <summary>
		/// Keep in step with UnRegListener: a listener interface added here needs its matching
		/// removal there.
		/// </summary>
		public void RegListener()
		{
			_m_Contexts.logic.battleEntity.AddBattleStateListener(this);
			_m_Contexts.logic.battleEntity.AddHeroSkillStateListener(this);
			_m_Contexts.logic.battleEntity.AddSkillEffectListener(this);
			_m_Contexts.logic.battleEntity.AddWoundListener(this);
			_m_Contexts.logic.battleEntity.AddHealListener(this);
			_m_Contexts.logic.battleEntity.AddBattleGroundStateListener(this);
			_m_Contexts.logic.battleEntity.AddPlayerSkillStateListener(this);
			_m_Contexts.logic.battleEntity.AddBuffAddNoticeListener(this);
			_m_Contexts.logic.battleEntity.AddBuffDisappearNoticeListener(this);
			_m_Contexts.logic.battleEntity.AddShieldChgListener(this);
			_m_Contexts.logic.battleEntity.AddDotChgListener(this);
			_m_Contexts.logic.battleEntity.AddAddHeroStatusListener(this);
			_m_Contexts.logic.battleEntity.AddStatusDisappearListener(this);
			_m_Contexts.logic.battleEntity.AddSkillListener(this);
			_m_Contexts.logic.battleEntity.AddDodgeNoticeListener(this);
			_m_Contexts.logic.battleEntity.AddAngerSkillChgListener(this);
			_m_Contexts.logic.battleEntity.AddImmuneNoticeListener(this);
		}

		/// <summary>
		/// Each removal is guarded by its has-check, so a second call, such as OnSkip followed by
		/// TearDown, removes nothing twice.
		/// </summary>
		public void UnRegListener()
		{
			if (_m_Contexts.logic.battleEntity.hasBattleStateListener)
			{
				_m_Contexts.logic.battleEntity.RemoveBattleStateListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasBuffAddNoticeListener)
			{
				_m_Contexts.logic.battleEntity.RemoveBuffAddNoticeListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasBuffDisappearNoticeListener)
			{
				_m_Contexts.logic.battleEntity.RemoveBuffDisappearNoticeListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasHealListener)
			{
				_m_Contexts.logic.battleEntity.RemoveHealListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasHeroSkillStateListener)
			{
				_m_Contexts.logic.battleEntity.RemoveHeroSkillStateListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasSkillEffectListener)
			{
				_m_Contexts.logic.battleEntity.RemoveSkillEffectListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasWoundListener)
			{
				_m_Contexts.logic.battleEntity.RemoveWoundListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasBattleGroundStateListener)
			{
				_m_Contexts.logic.battleEntity.RemoveBattleGroundStateListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasPlayerSkillStateListener)
			{
				_m_Contexts.logic.battleEntity.RemovePlayerSkillStateListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasShieldChgListener)
			{
				_m_Contexts.logic.battleEntity.RemoveShieldChgListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasDotChgListener)
			{
				_m_Contexts.logic.battleEntity.RemoveDotChgListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasAddHeroStatusListener)
			{
				_m_Contexts.logic.battleEntity.RemoveAddHeroStatusListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasStatusDisappearListener)
			{
				_m_Contexts.logic.battleEntity.RemoveStatusDisappearListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasSkillListener)
			{
				_m_Contexts.logic.battleEntity.RemoveSkillListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasDodgeNoticeListener)
			{
				_m_Contexts.logic.battleEntity.RemoveDodgeNoticeListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasAngerSkillChgListener)
			{
				_m_Contexts.logic.battleEntity.RemoveAngerSkillChgListener(this, true);
			}
			if (_m_Contexts.logic.battleEntity.hasImmuneNoticeListener)
			{
				_m_Contexts.logic.battleEntity.RemoveImmuneNoticeListener(this, true);
			}
		}

		/// <summary>
		/// Listeners are removed first, so no event reaches dictionaries that are being cleared.
		/// Views are destroyed before their maps are emptied. The flag is set last and stops any
		/// EndSkillTask still queued.
		/// </summary>
		public void TearDown()
		{
			UnRegListener();
			foreach (KeyValuePair<uint, ActorViewObj> actorItem in actorViewDic)
			{
				actorItem.Value.DestroyActorView(true);
			}
			foreach (KeyValuePair<uint, LifeBarViewObj> lifeBarItem in lifeBarDic)
			{
				lifeBarItem.Value.DestroyLifeBar();
			}
			foreach (KeyValuePair<int, BulletViewObj> bulletItem in bulletViewDic)
			{
				bulletItem.Value.DestroyBulletView();
			}
			actorViewDic.Clear();
			lifeBarDic.Clear();
			actorModel2DList.Clear();
			_m_FontDic.Clear();
			bulletViewDic.Clear();
			_m_ActorSfxViewDic.Clear();
			_m_UniqueSfxViewDic.Clear();
			_m_TearDown = true;
		}

		/// <summary>
		/// Towers are not rotated. 3D models look along the normalized logic direction. 2D models
		/// get an animation direction and a flip flag from ViewUtils, which also takes the actor's
		/// camp into account.
		/// </summary>
		public void UpdateActorViewDirection(LogicEntity logicEntity)
		{
			if (!actorViewDic.ContainsKey(logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			ActorViewObj actorViewObj = actorViewDic[logicEntity.actorInstance.InstanceId];
			if (actorViewObj == null || logicEntity.actorInstance.ActorRef.ActorType == EnumActorType.TOWER)
			{
				return;
			}
			if (logicEntity.hasDirection)
			{
				Vector3 vector = new Vector3((float)logicEntity.direction.x, (float)logicEntity.direction.y, (float)logicEntity.direction.z);
				if (logicEntity.actorInstance.ActorRef.ModelType == EnumHeroModelType.MODEL_3D)
				{
					Vector3 normalized = vector.normalized;
					Quaternion rotation = Quaternion.LookRotation(normalized, actorViewObj.ModelGo.transform.up);
					actorViewObj.ActorModel3D.setRotation(rotation);
				}
				else
				{
					LANRARIAActorModel actorModel2D = actorViewObj.ActorModel2D;
					EWCGAnimDirection direction = actorModel2D.FSM.direction;
					bool flip = actorModel2D.FSM.flip;
					direction = ViewUtils.GetDirection(vector, out flip, logicEntity.actorInstance.Comp);
					actorModel2D.FSM.setFlip(flip);
					actorModel2D.FSM.setDirection(direction);
				}
			}
		}

		/// <summary>
		/// Copies the logic position onto the model. For any actor type other than NORMAL, the RVO
		/// agent is moved too, using x and z as the agent's 2D plane.
		/// </summary>
		public void UpdateActorViewPosition(LogicEntity logicEntity)
		{
			if (!logicEntity.hasActorInstance || logicEntity.isActorDead)
			{
				return;
			}
			if (!actorViewDic.ContainsKey(logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			ActorViewObj actorViewObj = actorViewDic[logicEntity.actorInstance.InstanceId];
			if (actorViewObj == null)
			{
				return;
			}
			Transform modelTr = actorViewObj.ModelTr;
			if (modelTr == null)
			{
				return;
			}
			modelTr.position = new Vector3((float)logicEntity.position.PosV3.x, (float)logicEntity.position.PosV3.y, (float)logicEntity.position.PosV3.z);
			if (logicEntity.actorType.Value != EnumActorType.NORMAL)
			{
				int agnetIdByExternalId = RVO.Simulator.Instance.GetAgnetIdByExternalId(logicEntity.actorInstance.InstanceId);
				RVO.Simulator.Instance.setAgentPosition(agnetIdByExternalId, new RVO.Vector2((float)logicEntity.position.PosV3.x, (float)logicEntity.position.PosV3.z));
			}
		}

		/// <summary>
		/// Turns the bullet to look along its logic direction. Bullets with no view or no object
		/// are skipped.
		/// </summary>
		public void UpdateBulletViewDirection(LogicEntity bulletEntity)
		{
			if (bulletEntity == null)
			{
				return;
			}
			int bulletInstanceId = bulletEntity.bulletInstance.InstanceId;
			if (!bulletViewDic.ContainsKey(bulletInstanceId))
			{
				return;
			}
			BulletViewObj bulletViewObj = bulletViewDic[bulletInstanceId];
			if (bulletViewObj.BulletGo == null)
			{
				return;
			}
			Transform transform = bulletViewObj.BulletGo.transform;
			if (bulletEntity.hasDirection)
			{
				Vector3 vector = new Vector3((float)bulletEntity.direction.x, (float)bulletEntity.direction.y, (float)bulletEntity.direction.z);
				Vector3 normalized = vector.normalized;
				Quaternion rotation = Quaternion.LookRotation(normalized, bulletViewObj.BulletGo.transform.up);
				transform.rotation = rotation;
			}
		}

		/// <summary>
		/// Copies the logic position onto the bullet's transform.
		/// </summary>
		public void UpdateBulletViewPosition(LogicEntity bulletEntity)
		{
			if (bulletEntity == null)
			{
				return;
			}
			int bulletInstanceId = bulletEntity.bulletInstance.InstanceId;
			if (!bulletViewDic.ContainsKey(bulletInstanceId))
			{
				return;
			}
			BulletViewObj bulletViewObj = bulletViewDic[bulletInstanceId];
			if (bulletViewObj.BulletGo == null)
			{
				return;
			}
			Transform bulletTr = bulletViewObj.BulletTr;
			bulletTr.position = new Vector3((float)bulletEntity.position.PosV3.x, (float)bulletEntity.position.PosV3.y, (float)bulletEntity.position.PosV3.z);
		}

		/// <summary>
		/// Callback from BulletViewObj; Dictionary.Add throws on a repeated bullet id.
		/// </summary>
		private void OnCreateBulletView(BulletViewObj _obj)
		{
			if (_obj != null)
			{
				bulletViewDic.Add(_obj.BulletInstanceId, _obj);
			}
		}

		public void CreateBulletView(BulletInstanceComponent _com)
		{
			BulletViewObj bulletViewObj = new BulletViewObj(_m_Contexts);
			bulletViewObj.CreateBulletView(_com, OnCreateBulletView);
		}

		public void DestroyBulletView(int _bulletInstId)
		{
			if (bulletViewDic.ContainsKey(_bulletInstId))
			{
				BulletViewObj bulletViewObj = bulletViewDic[_bulletInstId];
				bulletViewObj.DestroyBulletView();
				bulletViewDic.Remove(bulletViewObj.BulletInstanceId);
			}
		}

		/// <summary>
		/// Builds a tip as glyph chars: an optional logo glyph, then one glyph per digit of the
		/// absolute value, so the sign shows only through the glyph choice. For example, HEAL 35
		/// gives the "friendheal_logo" glyph followed by "friendheal_3" and "friendheal_5". Skill
		/// tips get no logo and a prefix chosen by camp. Tip types not in the switch use bare digit
		/// keys, and a missing key yields char 0.
		/// </summary>
		private string GetTextPrefixion(Comp _comp, int _vale, EWCGSpecialHurtTipType _hurtTipType)
		{
			_content.Remove(0, _content.Length);
			int absValue = Mathf.Abs(_vale);
			string valueText = absValue.ToString();
			string digitPrefix = string.Empty;
			string logoKey = string.Empty;
			
			switch (_hurtTipType)
			{
			case EWCGSpecialHurtTipType.HEAL:
				logoKey = "friendheal_logo";
				digitPrefix = "friendheal_";
				break;
			case EWCGSpecialHurtTipType.Skill:
				digitPrefix = ((_comp == Comp.Player) ? "friendhurt_" : "enemyhurt_");
				break;
			case EWCGSpecialHurtTipType.CRIT:
				logoKey = "enemycrit_logo";
				digitPrefix = "enemycrit_";
				break;
			case EWCGSpecialHurtTipType.BECrit:
				logoKey = "friendcrit_logo";
				digitPrefix = "friendcrit_";
				break;
			case EWCGSpecialHurtTipType.ADDANGER:
				logoKey = "angeradd_logo";
				digitPrefix = "anger_";
				break;
			case EWCGSpecialHurtTipType.REDUCEANGER:
				logoKey = "angersub_logo";
				digitPrefix = "anger_";
				break;
			}
			if (!string.IsNullOrEmpty(logoKey))
			{
				_prefixContent.Remove(0, _prefixContent.Length);
				_prefixContent.Append(logoKey);
				int value = 0;
				_m_FontDic.TryGetValue(_prefixContent.ToString(), out value);
				_content.Append((char)value);
			}
			for (int i = 0; i < valueText.Length; i++)
			{
				_prefixContent.Remove(0, _prefixContent.Length);
				_prefixContent.Append(digitPrefix);
				_prefixContent.Append(valueText[i]);
				int digitValue = 0;
				_m_FontDic.TryGetValue(_prefixContent.ToString(), out digitValue);
				_content.Append((char)digitValue);
			}
			return _content.ToString();
		}

		/// <summary>
		/// A positive value is shown as an anger gain; zero or less as a loss. For example, -20
		/// gives the angersub logo, then "anger_2" and "anger_0". The notice entity is destroyed on
		/// both paths.
		/// </summary>
		public void OnAngerSkillChg(LogicEntity entity, uint HeroInstanceId, FP AngerVale)
		{
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(HeroInstanceId);
			if (entityWithActorInstanceInstanceId == null || entityWithActorInstanceInstanceId.isActorDead || !actorViewDic.ContainsKey(HeroInstanceId))
			{
				entity.Destroy();
				return;
			}
			ActorViewObj actorViewObj = actorViewDic[HeroInstanceId];
			EWCGSpecialHurtTipType eLANRARIASpecialHurtTipType = ((!(AngerVale > 0)) ? EWCGSpecialHurtTipType.REDUCEANGER : EWCGSpecialHurtTipType.ADDANGER);
			string textPrefixion = GetTextPrefixion(entityWithActorInstanceInstanceId.actorInstance.Comp, (int)(long)AngerVale, eLANRARIASpecialHurtTipType);
			actorViewObj.AddHurtTip(eLANRARIASpecialHurtTipType, textPrefixion);
			entity.Destroy();
		}

		/// <summary>
		/// Shows a single immune glyph on a living hero with a view; the notice entity is destroyed
		/// either way.
		/// </summary>
		public void OnImmuneNotice(LogicEntity entity, uint ImmunityHeroID)
		{
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(ImmunityHeroID);
			if (entityWithActorInstanceInstanceId != null && !entityWithActorInstanceInstanceId.isActorDead && actorViewDic.ContainsKey(ImmunityHeroID))
			{
				ActorViewObj actorViewObj = actorViewDic[ImmunityHeroID];
				int value = 0;
				_m_FontDic.TryGetValue("immune_logo", out value);
				actorViewObj.AddHurtTip(EWCGSpecialHurtTipType.IMMUNE, ((char)value).ToString());
			}
			entity.Destroy();
		}

		/// <summary>
		/// Shows a single miss glyph on the dodger; the notice entity is destroyed either way.
		/// </summary>
		public void OnDodgeNotice(LogicEntity entity, uint AttackerId, uint DodgersId)
		{
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(DodgersId);
			if (entityWithActorInstanceInstanceId != null && !entityWithActorInstanceInstanceId.isActorDead && actorViewDic.ContainsKey(DodgersId))
			{
				ActorViewObj actorViewObj = actorViewDic[DodgersId];
				int value = 0;
				_m_FontDic.TryGetValue("miss_logo", out value);
				actorViewObj.AddHurtTip(EWCGSpecialHurtTipType.MISS, ((char)value).ToString());
			}
			entity.Destroy();
		}

		/// <summary>
		/// The tip type is remapped by the injured actor's camp. A crit on an enemy stays CRIT
		/// (enemy crit glyphs), while a crit on a player actor becomes BECrit. A dodge becomes MISS
		/// on an enemy and BEDODGE on a player actor.
		/// </summary>
		public void WoundView(int DamageValue, uint AttackInstanceId, uint InjuredInstanceId, EWCGSpecialHurtTipType HurtTipType)
		{
			if (!actorViewDic.ContainsKey(InjuredInstanceId))
			{
				return;
			}
			ActorViewObj actorViewObj = actorViewDic[InjuredInstanceId];
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(InjuredInstanceId);
			if (actorViewObj != null)
			{
				switch (HurtTipType)
				{
				case EWCGSpecialHurtTipType.CRIT:
					HurtTipType = ((entityWithActorInstanceInstanceId.actorInstance.Comp != Comp.Player) ? EWCGSpecialHurtTipType.CRIT : EWCGSpecialHurtTipType.BECrit);
					break;
				case EWCGSpecialHurtTipType.DODGE:
					HurtTipType = ((entityWithActorInstanceInstanceId.actorInstance.Comp != Comp.Player) ? EWCGSpecialHurtTipType.MISS : EWCGSpecialHurtTipType.BEDODGE);
					break;
				}
				string textPrefixion = GetTextPrefixion(entityWithActorInstanceInstanceId.actorInstance.Comp, DamageValue, HurtTipType);
				actorViewObj.AddHurtTip(HurtTipType, textPrefixion);
			}
		}

		/// <summary>
		/// A tip type of 0 shows no text. The fixed-point damage is truncated to an int through a
		/// long.
		/// </summary>
		public void OnWound(LogicEntity entity, FP DamageValue, int _skillID, Effect _effectObj, uint AttackInstanceId, uint InjuredInstanceId, int AttackRefID, EWCGSpecialHurtTipType HurtTipType)
		{
			try
			{
				if (HurtTipType != 0)
				{
					WoundView((int)(long)DamageValue, AttackInstanceId, InjuredInstanceId, HurtTipType);
				}
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Heals always go through WoundView, with the tip type the heal event carries.
		/// </summary>
		public void OnHeal(LogicEntity entity, FP HealValue, int SkillID, uint AttackInstanceId, uint InjuredInstanceId, EWCGSpecialHurtTipType HurtTipType, bool IsCastSkill)
		{
			try
			{
				WoundView((int)(long)HealValue, AttackInstanceId, InjuredInstanceId, HurtTipType);
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Hides an existing bar; ids without a bar are ignored.
		/// </summary>
		public void HideLifeBar(uint _instanceId)
		{
			if (lifeBarDic.ContainsKey(_instanceId))
			{
				lifeBarDic[_instanceId].BloodBar.hideWnd();
			}
		}

		/// <summary>
		/// When play moves to a battleground, its actors' bars are shown and their models,
		/// including the 3D models' attached effects, go to the unit layer. Each actor with a view
		/// is switched to the normal RVO mode.
		/// </summary>
		public void OnBattleGroundState(LogicEntity entity, int CurBattleGround)
		{
			try
			{
				HashSet<LogicEntity> entitiesWithActorInstanceBattlegroundID = _m_Contexts.logic.GetEntitiesWithActorInstanceBattlegroundID(CurBattleGround);
				foreach (LogicEntity item in entitiesWithActorInstanceBattlegroundID)
				{
					if (lifeBarDic.ContainsKey(item.actorInstance.InstanceId))
					{
						lifeBarDic[item.actorInstance.InstanceId].BloodBar.showWnd();
					}
					if (actorViewDic.ContainsKey(item.actorInstance.InstanceId))
					{
						ActorViewObj actorViewObj = actorViewDic[item.actorInstance.InstanceId];
						if (actorViewObj.ActorModel2D != null)
						{
							actorViewObj.ActorModel2D.setLayer(LANRARIAResCommon.LANRARIA_C_LAYER_UNIT, LANRARIAResCommon.LANRARIA_C_LAYER_UNIT, LANRARIAResCommon.LANRARIA_C_LAYER_UNIT);
						}
						if (actorViewObj.ActorModel3D != null)
						{
							actorViewObj.ActorModel3D.setLayer(LANRARIAResCommon.LANRARIA_C_LAYER_UNIT);
							for (int i = 0; i < actorViewObj.ManekiObjList.Count; i++)
							{
								actorViewObj.ManekiObjList[i].sfxMono.setLayer(LANRARIAResCommon.LANRARIA_C_LAYER_UNIT);
							}
						}
						RVO.Simulator.Instance.SetAgentInNormalSensitiveMode(item.actorInstance.InstanceId, item.actorInstance.ActorRef.ActorType);
					}
				}
			}
			catch (Exception ex)
			{
				Services.Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Sets the layer and a uniform scale on 3D models and their attached effects; 2D models
		/// are left unchanged. The unit layer removes the grey from every bar. Any other layer
		/// greys every bar except this instance's. An id of 0 changes nothing, not even the bars.
		/// </summary>
		public void ActorHierarchyChg(uint _instanceID, int _layer, float _scale)
		{
			if (_instanceID == 0)
			{
				return;
			}
			if (actorViewDic.ContainsKey(_instanceID))
			{
				ActorViewObj actorViewObj = actorViewDic[_instanceID];
				if (actorViewObj.ActorModel3D != null)
				{
					actorViewObj.ActorModel3D.setLayer(_layer);
					actorViewObj.ModelGo.transform.localScale = new Vector3(_scale, _scale, _scale);
					for (int i = 0; i < actorViewObj.ManekiObjList.Count; i++)
					{
						actorViewObj.ManekiObjList[i].sfxMono.setLayer(_layer);
					}
				}
			}
			if (_layer == LANRARIAResCommon.LANRARIA_C_LAYER_UNIT)
			{
				foreach (KeyValuePair<uint, LifeBarViewObj> item in lifeBarDic)
				{
					item.Value.BloodBar.SetBarValueGrayscale(false);
				}
			}
			else
			{
				foreach (KeyValuePair<uint, LifeBarViewObj> lifeBarItem in lifeBarDic)
				{
					if (_instanceID != lifeBarItem.Key)
					{
						lifeBarItem.Value.BloodBar.SetBarValueGrayscale(true);
					}
				}
			}
		}

		/// <summary>
		/// Both buff notices rebuild the icon row of a living target from its current buff set.
		/// </summary>
		public void OnBuffAddNotice(LogicEntity entity, uint CastInstanceId, uint InjuredInstanceId, int SkillID, long BuffID, Effect EffectInfo, FP StartTime, FP DurationTime, bool IsCastSkill)
		{
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(InjuredInstanceId);
			if (entityWithActorInstanceInstanceId != null && !entityWithActorInstanceInstanceId.isActorDead)
			{
				UpdateBuffIcon(entityWithActorInstanceInstanceId);
			}
		}

		public void OnBuffDisappearNotice(LogicEntity entity, uint HeroInstanceId, long BuffID)
		{
			LogicEntity entityWithActorInstanceInstanceId = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(HeroInstanceId);
			if (entityWithActorInstanceInstanceId != null && !entityWithActorInstanceInstanceId.isActorDead)
			{
				UpdateBuffIcon(entityWithActorInstanceInstanceId);
			}
		}

		/// <summary>
		/// Collects the buffs that have icons, sorts them by BuffAdditionType ascending and then by
		/// newest StartTime first, and expands each buff into its icons in order. For example, two
		/// buffs of the same type that started at 3 and 5 show the one from 5 first. The sort reads
		/// BuffDic through each buff's Id, so that Id must equal the dictionary key.
		/// </summary>
		public void UpdateBuffIcon(LogicEntity _logicEntity)
		{
			if (!_logicEntity.hasPosition)
			{
				return;
			}
			if (!_logicEntity.hasActorHp)
			{
				return;
			}
			if (!_logicEntity.hasBuffManage)
			{
				return;
			}
			if (!lifeBarDic.ContainsKey(_logicEntity.actorInstance.InstanceId))
			{
				return;
			}
			LifeBarViewObj lifeBarViewObj = lifeBarDic[_logicEntity.actorInstance.InstanceId];
			if (lifeBarViewObj == null)
			{
				return;
			}
			_m_BuffIconList.Clear();
			foreach (long key in _logicEntity.buffManage.BuffDic.Keys)
			{
				Buff buff = BuffTable.BuffsByKey((int)key);
				if (buff.BuffIconLength != 0)
				{
					_m_BuffIconList.Add(buff);
				}
			}
			if (_m_BuffIconList.Count != 0)
			{
				_m_BuffIconList.Sort((Buff _buff1, Buff _buff2) => {
					if (_buff1.BuffAdditionType < _buff2.BuffAdditionType)
						return -1;
					if (_buff1.BuffAdditionType > _buff2.BuffAdditionType)
						return 1;
					
					BuffInfo buffInfo = _logicEntity.buffManage.BuffDic[_buff1.Id];
					BuffInfo buffInfo2 = _logicEntity.buffManage.BuffDic[_buff2.Id];

					if (buffInfo.StartTime > buffInfo2.StartTime)
						return -1;
					if (buffInfo.StartTime < buffInfo2.StartTime)
						return 1;
					
					return 0;
				});
			}
			_m_BuffIconData.Clear();
			for (int i = 0; i < _m_BuffIconList.Count; i++)
			{
				for (int j = 0; j < _m_BuffIconList[i].BuffIconLength; j++)
				{
					Buff iconBuff = _m_BuffIconList[i];
					BuffIcon item = BuffIconTable.BuffIconsByKey(iconBuff.BuffIcon(j));
					_m_BuffIconData.Add(item);
				}
			}
			lifeBarViewObj.BloodBar.RefreshBuffIcon(_m_BuffIconData);
		}

		/// <summary>
		/// Only stops event delivery; the views stay until TearDown.
		/// </summary>
		public void OnSkip(MetaEntity entity)
		{
			UnRegListener();
		}

		/// <summary>
		/// At battle end, every timed effect goes back to the pool and the timed map is emptied;
		/// unique effects are not touched.
		/// </summary>
		public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
		{
			if (BattleState == BattleState.Over)
			{
				foreach (KeyValuePair<uint, List<ActorSfxViewObj>> item in _m_ActorSfxViewDic)
				{
					for (int i = item.Value.Count - 1; i >= 0; i--)
					{
						SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(item.Value[i].SfxData, item.Value[i].SfxGo);
					}
				}
				_m_ActorSfxViewDic.Clear();
			}
		}
	}
}
