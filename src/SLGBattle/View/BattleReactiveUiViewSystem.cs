/*
 * Connects the battle's logic state to the battle screen and the result windows. Initialize
 * registers this system as a listener on the battle entity, and TearDown removes those listeners.
 * In between, logic events for hit points, skill points, wave changes, wall removal and skill
 * switches arrive as callbacks that push values to GUIWndBattle. Execute runs every frame and,
 * while the battle state is Doing, refreshes the remaining-time display when its whole-second
 * value changes. When the battle state becomes Doing, the window is opened and the frame rate and
 * time scale are set. When it becomes Over, the frame rate is restored, stars may be computed and
 * committed, and for most stage types a result window opens through a task delayed by 1.5 seconds.
 */
namespace SLGBattle.View
{
	using SLGGame.RefData;
	using SLGGame;
	using TrueSync;
	using System.Collections.Generic;
	using System;
	using Entitas;
	using GarvaFen;
	using UnityEngine;

	/// <summary>
	/// Each listener interface lets the battle entity call this object back once Initialize has
	/// registered it. Only OnActorHp, OnActorSp, OnBattleGroundState and OnBattleState catch and
	/// log exceptions; the other callbacks let them propagate.
	/// </summary>
	public class BattleReactiveUiViewSystem  : IExecuteSystem, IInitializeSystem , ITearDownSystem, IActorHpListener, IActorSpListener, IBattleGroundStateListener,IBattleStateListener,IAttackerGSSwitchListener,ICityWallRemovedListener,ISkillReleaseSwitchListener
	{
		private LogicContext _m_logic;
		private Contexts _m_Contexts;
		/// <summary>
		/// Holds the most recently scheduled delayed task. Every new schedule overwrites it, and
		/// the task manager receives its own reference.
		/// </summary>
		private DelayVictoryTask _m_delayVictoryTask;
		/// <summary>
		/// Set when a BATTLE-stage battle is won, then read later by LevelWinCallBack after the
		/// level commit completes.
		/// </summary>
		private int _m_CurStar;
		/// <summary>
		/// Last whole-second value sent to the timer display. It starts at 0, so a first computed
		/// value of 0 is not pushed.
		/// </summary>
		private int _m_OldTime;
		/// <summary>
		/// Saved at battle start so the Over branch can restore the frame rate it replaced.
		/// </summary>
		private int _m_OldFrameRate;

		public BattleReactiveUiViewSystem(Contexts _contexts)
		{
			_m_logic = _contexts.logic;
			_m_Contexts = _contexts;
		}



		public void Initialize()
		{
			// Registers the same instance for every event. TearDown below undoes each of these
			// registrations.
			_m_logic.battleEntity.AddBattleStateListener(this);
			_m_logic.battleEntity.AddActorHpListener(this);
			_m_logic.battleEntity.AddActorSpListener(this);
			_m_logic.battleEntity.AddBattleGroundStateListener (this);
            _m_logic.battleEntity.AddAttackerGSSwitchListener(this);
            _m_logic.battleEntity.AddCityWallRemovedListener(this);
            _m_logic.battleEntity.AddSkillReleaseSwitchListener(this);
		}

        public void TearDown()
        {
            // Each Remove runs only when its listener component is present. The battle-state
            // removal passes this instance, while the other calls take no argument.
            if (_m_logic.battleEntity.hasBattleStateListener)
            {
                _m_logic.battleEntity.RemoveBattleStateListener(this);
            }
            if (_m_logic.battleEntity.hasActorHpListener)
            {
                _m_logic.battleEntity.RemoveActorHpListener();
            }
            if (_m_logic.battleEntity.hasActorSpListener)
            {
                _m_logic.battleEntity.RemoveActorSpListener();
            }
            if (_m_logic.battleEntity.hasBattleGroundStateListener)
            {
                _m_logic.battleEntity.RemoveBattleGroundStateListener();
            }
            if (_m_logic.battleEntity.hasAttackerGSSwitchListener)
            {
                _m_logic.battleEntity.RemoveAttackerGSSwitchListener();
            }
            if (_m_logic.battleEntity.hasCityWallRemovedListener)
            {
                _m_logic.battleEntity.RemoveCityWallRemovedListener();
            }
            if (_m_logic.battleEntity.hasSkillReleaseSwitchListener)
            {
                _m_logic.battleEntity.RemoveSkillReleaseSwitchListener();
            }
        }

        public void Execute()
		{
            // The countdown display changes only while the battle is running.
            if (_m_logic.battleState.BattleState != BattleState.Doing)
            {
                return;
            }

            // The cast drops the fraction. For example, a maximum of 90 with a time of 12.4 gives
            // 77.6, which shows as 77. Because of the comparison below, the window receives a call
            // only when that whole number changes.
            int newTime = (int)(_m_logic.time.BattleMaxDuration - _m_logic.time.Time);
            if (_m_OldTime != newTime)
            {
                _m_OldTime = newTime;
                GUIWndBattle.instance.UpdateBattleTime(newTime);
            }

        }

        /// <summary>
        /// 界面加载完
        /// </summary>
        private void OpenCallBack()
        {
            // Runs as the load callback that BattleStartInitialize hands to ShowWnd, so it
            // executes after the battle window is ready. The wave display starts at 1 of
            // MaxBattleNum.
            GUIWndBattle.instance.SetBattlegroundShow(1, _m_logic.battle.MaxBattleNum);
            HashSet<LogicEntity> buildingList = _m_logic.GetEntitiesWithActorType(EnumActorType.BUILDING);
            // The city display appears only if at least one building entity exists.
            GUIWndBattle.instance.SetHasCityShow(!(buildingList.Count == 0));
            // Names, skills and halos are set only when both the attack and defence info exist.
            // Only the attacker's two skills are passed.
            if(_m_logic.battle.AttackInfo != null && _m_logic.battle.DefenceInfo != null)
            {
                GUIWndBattle.instance.SetPlayerName(_m_logic.battle.AttackInfo.PlayerName, _m_logic.battle.DefenceInfo.PlayerName);
                GUIWndBattle.instance.InitPlayerSkill(_m_logic.playerSkillMessage.Attacker.SkillInfo1, _m_logic.playerSkillMessage.Attacker.SkillInfo2);
                GUIWndBattle.instance.SetPlayerHalo(_m_logic.battle.AttackInfo.HaloList, _m_logic.battle.DefenceInfo.HaloList, _m_logic.battle.AttackInfo.PlayerItemID, _m_logic.battle.DefenceInfo.PlayerItemID);
            }

            // Creates a hero item for each attacker-side hero. A hero without a skill-point
            // component starts at 0, and the cast to uint drops any fraction.
            HashSet <LogicEntity> attackerList = _m_logic.GetEntitiesWithActorInstanceComp(Comp.Attacker);
            foreach(LogicEntity tLogicEntity in attackerList)
            {
                if(tLogicEntity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
                {
                    Actor tGeneralRef = ActorTable.ActorsByKey(tLogicEntity.actorInstance.ActorRef.Id);
                    FP sp = (tLogicEntity.hasActorSp) ? tLogicEntity.actorSp.Sp : 0;
                    GUIWndBattle.instance.InitHeroItem(tLogicEntity.actorInstance.InstanceId, tLogicEntity.actorInstance.TeamIndex, (uint)sp, tGeneralRef);
                }
            }

            SlgMsgSend.SendMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE);

            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(10005);
        }
        

        /// <summary>
        /// Sums the current hit points of the hero entities on one battleground ID. Null entries
        /// and non-hero actors such as buildings are skipped, and an empty set returns 0.
        /// </summary>
        private FP GetCompHp(int _battlegroundID)
        {
            HashSet<LogicEntity> compEntities = _m_logic.GetEntitiesWithActorInstanceBattlegroundID(_battlegroundID);
            FP hp = 0;
            foreach(LogicEntity tEntity in compEntities)
            {
                if(tEntity != null && tEntity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
                {
                    hp += tEntity.actorHp.Hp;
                }
            }
            return hp;
        }
		/// <summary>
		/// Kills soldiers in the hero's subordinate list according to the hero's hit-point rate.
		/// The hero is looked up again by instance id, and nothing happens if the lookup fails or
		/// the hero has no subordinate component.
		/// </summary>
		private	void	ArmyOnActorHp(LogicEntity _entity, FP _hpRate)
		{
			LogicEntity logicEntity = _m_logic.GetEntityWithActorInstanceInstanceId(_entity.actorInstance.InstanceId);
			if (logicEntity == null || !logicEntity.hasSubordinate)
			{
				return;
			}
			// A rate of exactly 0 marks every listed soldier dead and empties the list. Soldiers
			// whose lookup fails are still removed from the list.
			if (_hpRate == 0)
			{
				int armyCount = logicEntity.subordinate.ArmySidList.Count;
				for (int i = 0; i < armyCount; i++)
				{
                    LogicEntity armyEntity = _m_logic.GetEntityWithActorInstanceInstanceId(logicEntity.subordinate.ArmySidList[i]);
                    if(armyEntity != null)
                    {
                        armyEntity.isActorDead = true;
                    }
				}
				logicEntity.subordinate.ArmySidList.Clear();
				return;
			}

			float lossArmy = 0;
			// Compares each adjacent pair of table rows, so the loop stops one row early to keep i
			// + 1 in range. It picks the first row where Condition(i) >= rate > Condition(i + 1).
			// For example, with conditions 1.0, 0.7 and 0.4, a rate of 0.5 matches row 1. A rate
			// above the first condition or at or below the last matches no row.
			for (int i = 0; i < GeneralTable.Instance.HeroHpConditionLength - 1; i++)
			{
				if (_hpRate <= GeneralTable.Instance.HeroHpCondition(i).Value.Condition && _hpRate > GeneralTable.Instance.HeroHpCondition(i + 1).Value.Condition)
				{
					lossArmy = GeneralTable.Instance.HeroHpCondition(i).Value.LossArmy;
					break;
				}
			}
			// When no band matches, or the band's LossArmy is 0, the soldiers are left alone.
			if (lossArmy == 0)
			{
				return;
			}

			// The fraction applies to the list as it stands now, and the result is truncated. For
			// example, 10 soldiers with a loss of 0.25 gives 2.5, so 2 soldiers die. Each later
			// call in the same band takes the fraction again from what remains.
			int lossCount = (int)(logicEntity.subordinate.ArmySidList.Count * lossArmy);
			int keepCount = logicEntity.subordinate.ArmySidList.Count - lossCount;
			// Walks from the back so RemoveAt does not shift the indices still to be visited.
			// Only entries with i >= keepCount are removed, so exactly lossCount soldiers die.
			// With 10 soldiers and lossCount 3, indices 7..9 are marked dead and removed,
			// leaving 7.
			for (int i = logicEntity.subordinate.ArmySidList.Count - 1; i >= 0; i--)
			{
				if (i >= keepCount)
				{
                    LogicEntity armyEntity = _m_logic.GetEntityWithActorInstanceInstanceId(logicEntity.subordinate.ArmySidList[i]);
                    if (armyEntity != null)
                    {
                        armyEntity.isActorDead = true;
                    }
					logicEntity.subordinate.ArmySidList.RemoveAt(i);
				}
			}
		}
        public void OnActorHp(LogicEntity _entity, FP _hp)
        {
            try {
                // Hit-point events outside the Doing state are ignored, including events during
                // setup and after the battle ends.
                if (_m_logic.battleState.BattleState != BattleState.Doing)
                {
                    return;
                }
                Comp comp = _entity.actorInstance.Comp;
                EnumActorType actorType = _entity.actorType.Value;
                switch (actorType)
                {
                    case EnumActorType.HERO:
                        // The side's bar shows the summed hero hit points of the battleground this
                        // hero is on, not only this hero.
                        FP totalHp = GetCompHp(_entity.actorInstance.BattlegroundID);
                        GUIWndBattle.instance.RefreshCompHP(comp, (float)totalHp);
                        // The rate is current hit points over the maximum from Properties, and a
                        // maximum of 0 gives a rate of 0 instead of dividing. For example, 300 of
                        // 1200 gives 0.25.
                        float hpRate = (float)((_entity.actorInstance.Properties.Hp == 0) ? 0 : (_entity.actorHp.Hp / _entity.actorInstance.Properties.Hp));
                        // Only attacker heroes have individual hero bars.
                        if (comp == Comp.Attacker)
                        {
                            GUIWndBattle.instance.SetHeroHp(_entity.actorInstance.TeamIndex, hpRate);
                        }

                        // 准备阶段
                        if (_m_logic.prepareState.IsPrepare && comp == Comp.Attacker)
                        {
                            return;
                        }

                        ArmyOnActorHp(_entity, hpRate);
                        break;
                    case EnumActorType.BUILDING:
                        // For buildings, only the wall's hit-point rate is shown, and no soldiers
                        // are lost. Other actor types fall through without any update.
                        FP hpRate2 = (_entity.actorInstance.Properties.Hp == 0) ? 0 : (_entity.actorHp.Hp / _entity.actorInstance.Properties.Hp);
                        GUIWndBattle.instance.RefreshCityWallHp((float)hpRate2);
                        break;
                }
            } catch (Exception e) {
                // Logging here keeps one failed update from throwing back into the code that
                // raised the event.
                Services.Debug.LogException (e);
            }
        }
        public void OnActorSp(LogicEntity _entity, FP Sp)
        {
            try
            {
                if (_m_logic.battleState.BattleState != BattleState.Doing)
                {
                    return;
                }
                Comp comp = _entity.actorInstance.Comp;
                // Reads the skill points from the entity's component rather than from the Sp
                // argument. For example, 50 with a HeroAngerMaxValue of 100 gives 0.5. Only
                // attacker heroes are shown.
                FP hpRate = (float)_entity.actorSp.Sp / GeneralTable.Instance.HeroAngerMaxValue;
                if (comp == Comp.Attacker)
                {
                    GUIWndBattle.instance.SetHeroSp(_entity.actorInstance.TeamIndex, (float)hpRate);
                }
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        #region 波次改变
        public void OnBattleGroundState(LogicEntity entity, int CurBattleGround)
        {
            try
            {
                // Sets the wave counter to the new battleground. The enemy maximum is refreshed
                // from that battleground's summed hero hit points at the moment of the switch.
                GUIWndBattle.instance.SetBattlegroundShow(CurBattleGround, _m_logic.battle.MaxBattleNum);
                GUIWndBattle.instance.RefreshEnemyHpMax((float)GetCompHp(CurBattleGround));
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }
        #endregion

        #region 战斗结束
        /// <summary>
        /// The end-of-battle callbacks below run through DelayVictoryTask after the delay, once the
        /// battle window has been hidden.
        /// </summary>
        private void ArenaCallBack()
        {
            GUIWndArenaSettlement.instance.showWnd(null);
        }
        private void ReplayOverCallBack()
        {
            GUIWndReplaySettlement.instance.ShowWnd(_m_logic.battleState.Victory);
        }
        private void LevelFailureCallBack()
        {
            DMGGUIWndBattleResult.instance.ShowWnd(false, _m_logic.battle.LevleId, 0);
        }

        private void LevelWinCallBack()
        {
            // Uses the star count that OnBattleState stored before committing the level.
            DMGGUIWndBattleResult.instance.ShowWnd(_m_logic.battleState.Victory, _m_logic.battle.LevleId, _m_CurStar);
        }
        private void SeigniorCallBack()
        {
            // In the SEIGNIOR stage, a win shows the replay settlement window. A loss shows the
            // result window with level 0 and no stars.
            if (_m_logic.battleState.Victory)
            {
                GUIWndReplaySettlement.instance.ShowWnd(true);
            }
            else
            {
                DMGGUIWndBattleResult.instance.ShowWnd(false, 0, 0);
            }
        }
        /// <summary>
        /// Wraps one callback for the delayed-task manager. deal runs the callback at most once,
        /// because it clears the callback after the first call.
        /// </summary>
        private class DelayVictoryTask : GarvaFen._IALBaseMonoTask
        {
            private Action _m_CallBack;
            public DelayVictoryTask(Action _callBack)
            {
                _m_CallBack = _callBack;
            }

            public void deal()
            {
                if (_m_CallBack != null)
                {
                    _m_CallBack();
                    _m_CallBack = null;
                }
            }
        }
        private void BattleOverCallBack()
        {
            // Passed to the level commit as its completion callback. It then waits 1.5 seconds
            // before showing the win window with _m_CurStar.
            _m_delayVictoryTask = new DelayVictoryTask(LevelWinCallBack);
            GarvaFen.ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask,1.5f);
        }
        #endregion




        private void BattleStartInitialize()
        {
            // Hides the settlement and result windows that an earlier battle may have left open.
            GUIWndArenaSettlement.instance.hideWnd(null);
            DMGGUIWndBattleResult.instance.hideWnd(null);
            GUIWndReplaySettlement.instance.hideWnd(null);
            // Unregistering before registering keeps a repeated Doing transition from adding the
            // same handler twice.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);
            SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);

            // Stage types that the switch does not handle keep the star display on.
            bool haveStarType = true;
            _m_OldFrameRate = Application.targetFrameRate;
            // A battle speed above 1 raises the frame rate to 45; otherwise it is 30. The previous
            // value is saved first so Over can restore it.
            int curFrameRate = SettingMgr.instance.battleSpeed > 1 ? 45 : 30;
            Application.targetFrameRate = curFrameRate;
            // The logic time scale and Unity's time scale are both set from the battle speed, but
            // only when the logic value differs from it.
            if (_m_Contexts.meta.service.I.timeService.timeScale != (FP)Singleton<SettingMgr>.instance.battleSpeed)
            {
                _m_Contexts.meta.service.I.timeService.timeScale = (FP)Singleton<SettingMgr>.instance.battleSpeed;
                UnityEngine.Time.timeScale = Singleton<SettingMgr>.instance.battleSpeed;
            }
            switch (_NORRADORBasicGameStage.curWCGGameStageType)
            {
                case SLGStageType.BATTLE:
                    if (!_m_Contexts.meta.isReplay)
                    {
                        // In a live BATTLE stage, stars are shown only if the level has progress
                        // with an evaluate above 0. Auto-fight is synced from the settings only
                        // when it differs.
                        LevelProgressInfo progress = Singleton<LevelMgr>.instance.GetLevelProgress(_m_logic.battle.LevleId);
                        haveStarType = (progress != null) && (progress.evaluate > 0);

                        if (_m_logic.autoFight.IsAutoFight != SettingMgr.instance.isAutoFight)
                        {
                            _m_logic.ReplaceAutoFight(SettingMgr.instance.isAutoFight);
                        }
                    }
                    break;
                 case SLGStageType.SEIGNIOR:
                    // In the SEIGNIOR stage, stars are shown only during a replay.
                    haveStarType = _m_Contexts.meta.isReplay;
                    break;
            }
            // Opens the window with the summed hero hit points of battlegrounds 0 and 1.
            // OpenCallBack finishes the setup once the window has loaded.
            GUIWndBattle.instance.ShowWnd((float)GetCompHp(0), (float)GetCompHp(1), _m_Contexts.meta.isReplay, _m_logic.autoFight.IsAutoFight, _m_logic.battle.LevleId, _m_Contexts.meta.service.I.timeService.timeScale, haveStarType, OpenCallBack);
        }

        /// <summary>
        /// 战斗状态变化
        /// </summary>
        public void OnBattleState(LogicEntity entity, BattleState battleState, bool victory)
        {
            try
            {
                // Switches on the state component's current value, not on the battleState
                // argument. States other than Doing and Over are ignored.
                switch (_m_logic.battleState.BattleState)
                {
                    case BattleState.Doing:
                        BattleStartInitialize();
                        break;
                    case BattleState.Over:
                        Application.targetFrameRate = _m_OldFrameRate;
                        SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);
                        // Sends a time-scale change of 1 through the running battle's input
                        // service.
                        SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(1);
                        switch (_NORRADORBasicGameStage.curWCGGameStageType)
                        {
                            case SLGStageType.BATTLE:
                                GUIWndBattle.instance.hideWnd(null);
                                if (!_m_Contexts.meta.isReplay)
                                {
                                    if (_m_logic.battleState.Victory)
                                    {
                                        // score is the team's hero count, and deathCount, despite
                                        // its name, counts attacker heroes that are not dead. The
                                        // difference decides the stars.
                                        SLGGame.BattleTeamInfo info = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_logic.battle.TeamId);
                                        int score = info.GetBattleTeamHeroCount();

                                        HashSet<LogicEntity> allHeroEntity = _m_logic.GetEntitiesWithActorType(EnumActorType.HERO);
                                        int deathCount = 0;
                                        int temp = 0;
                                        foreach (LogicEntity tHeroEntity in allHeroEntity)
                                        {
                                            if (tHeroEntity.actorInstance.Comp == Comp.Attacker && !tHeroEntity.isActorDead)
                                            {
                                                deathCount += 1;
                                            }
                                        }
                                        temp = score - deathCount;
                                        // For example, in a team of 5, four survivors give a
                                        // difference of 1 and 3 stars. Two survivors give 3 and 2
                                        // stars. No survivors give 5 and 1 star.
                                        if (temp <= 1)
                                        {
                                            _m_CurStar = 3;
                                        }
                                        else if (temp > 1 && temp <= 3)
                                        {
                                            _m_CurStar = 2;
                                        }else
                                        {
                                            _m_CurStar = 1;
                                        }
                                        // The win window is scheduled only when the commit invokes
                                        // BattleOverCallBack, so it is not scheduled here.
                                        Singleton<LevelMgr>.instance.Send_GCWriter_016_006_LevelCommit(0, _m_CurStar, _m_logic.battle.LevleId, _m_logic.battle.TeamId, BattleOverCallBack);
                                    }
                                    else
                                    {
                                        // A live loss shows the failure window after 1.5 seconds,
                                        // with no commit.
                                        _m_delayVictoryTask = new DelayVictoryTask(LevelFailureCallBack);
                                        GarvaFen.ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, 1.5f);
                                    }
                                }
                                else
                                {
                                    // During a replay in the BATTLE stage, the result window opens
                                    // at once with no delay.
                                    DMGGUIWndBattleResult.instance.showWnd(null);
                                }
                             
                                break;
                            case SLGStageType.BATTLEREPLAY:
                                GUIWndBattle.instance.hideWnd(null);
                                _m_delayVictoryTask = new DelayVictoryTask(ReplayOverCallBack);
                                GarvaFen.ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, 1.5f);
                                break;
                            case SLGStageType.SEIGNIOR:
                                if (_m_logic.battleState.Victory)
                                {
                                    // A SEIGNIOR win sends an area update before the delayed
                                    // window is scheduled.
                                    Singleton<LevelMgr>.instance.Send_GCWriter_013_011_UpdateArea();
                                }
                               GUIWndBattle.instance.hideWnd(null);
                                _m_delayVictoryTask = new DelayVictoryTask(SeigniorCallBack);
                                GarvaFen.ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, 1.5f);
                                break;
                            case SLGStageType.ARENA:
                                GUIWndBattle.instance.hideWnd(null);
                                _m_delayVictoryTask = new DelayVictoryTask(ArenaCallBack);
                                GarvaFen.ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, 1.5f);
                                break;
                            case SLGStageType.GUIDE:
                                GUIWndBattle.instance.hideWnd(null);
                                // The GUIDE stage shows no result window. It only sends the
                                // tutorial-end message.
                                SlgMsgSend.SendMsg(SlgMsgType.TUTORIAL_END_ADVENTURE);
                                break;
                        }
                        break;

                }
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        /// <summary>
        /// 教学相关（战斗中填满英雄怒气）
        /// </summary>
        private void TutorialFillEnergy(object _obj)
        {
            // The message must be an SlgMsgInt, and its value is compared with the actor reference
            // id. Only the first matching attacker hero gets 100 skill points.
            SlgMsgInt msgInt = (SlgMsgInt)_obj;
            HashSet<LogicEntity> heroList = _m_logic.GetEntitiesWithActorType(EnumActorType.HERO);
            foreach(LogicEntity tEntity in heroList)
            {
                if(tEntity.actorInstance.Comp == Comp.Attacker && tEntity.actorInstance.ActorRef.Id == msgInt.value)
                {
                    tEntity.ReplaceActorSp(100);
                    break;
                }
            }
        }

        /// <summary>
        /// 技能开关监听回调
        /// </summary>
        public void OnSkillReleaseSwitch(LogicEntity entity, bool IsCanCastSkill)
        {
            // Restores or hides the skill buttons to match whether skills can be cast.
            if (IsCanCastSkill)
            {
                GUIWndBattle.instance.RestoreSkillBtn();
            }
            else
            {
                GUIWndBattle.instance.HideSkillBtn();
            }
        }

        /// <summary>
        /// 城墙倒塌监听回调
        /// </summary>
        public void OnCityWallRemoved(LogicEntity entity)
        {
            // Hides the city display that OpenCallBack turned on when buildings existed.
            GUIWndBattle.instance.SetHasCityShow(false);
        }


        /// <summary>
        /// 攻方技能开关监听回调（启动技能倒计时）
        /// </summary>
        public void OnAttackerGSSwitch(LogicEntity entity, bool IsAttackerGSOpen, FP AttackerOpenTime)
        {
            // Only an opening starts a countdown; a closing does nothing here. Each opening event
            // creates a separate task.
            if (IsAttackerGSOpen)
            {
                SkillCountdownTask cooldownTask = new SkillCountdownTask(_m_logic);
                ALMonoTaskMgr.instance.addNextFrameTask(cooldownTask);
            }
        }

        /// <summary>
        /// A per-frame task that drives the two skill countdowns from the logic clock until both
        /// report that they are finished.
        /// </summary>
        private class SkillCountdownTask : _IALBaseMonoTask
        {
            private LogicContext _m_Logic;
            private bool _m_IsSkill1Over;
            private bool _m_IsSkill2Over;
            public SkillCountdownTask(LogicContext _logic)
            {
                _m_Logic = _logic;
                _m_IsSkill1Over = false;
                _m_IsSkill2Over = false;
            }

            public void deal()
            {
                // Elapsed time since the attacker skills opened. For example, 12.5 - 10 gives 2.5.
                FP lastTime = _m_Logic.time.Time - _m_Logic.attackerGSSwitch.AttackerOpenTime;
                if (!_m_IsSkill1Over)
                {
                    // Once a countdown call returns true, that skill is not updated again.
                    _m_IsSkill1Over = GUIWndBattle.instance.SetSkill1Countdown((float)lastTime);
                }

                if (!_m_IsSkill2Over)
                {
                    _m_IsSkill2Over = GUIWndBattle.instance.SetSkill2Countdown((float)lastTime);
                }

                // The task queues itself again for the next frame until both countdowns have
                // reported that they are finished.
                if ((!_m_IsSkill2Over) || (!_m_IsSkill1Over))
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }
	}
}
