/*
 * Runs timed effects for heroes, where each entity with DotManage holds a list of DotInfo entries
 * for one hero. While the battle is Doing, Execute ticks each entry on its interval to produce
 * heal, wound or anger changes, and removes the entry once its duration ends. When the battle
 * reaches Over, the state listener registered in Initialize clears every list.
 */
namespace SLGBattle
{
	using TrueSync;
	using SLGGame.RefData;
	using SLGGame;

	public class DotSystem : Entitas.IExecuteSystem, Entitas.ICleanupSystem, Entitas.IInitializeSystem, Entitas.ITearDownSystem, IBattleStateListener
	{
		private MetaContext _m_Meta;
		private LogicContext _m_Logic;
		private Contexts _m_contexts;

		private Entitas.IGroup<LogicEntity> _m_dotEntityGroup;

		public DotSystem(Contexts _contexts)
		{
			_m_contexts = _contexts;
			_m_Meta = _contexts.meta;
			_m_Logic = _contexts.logic;
			_m_dotEntityGroup = _m_Logic.GetGroup(LogicMatcher.DotManage);
		}

		public void Initialize()
		{
			_m_contexts.logic.battleEntity.AddBattleStateListener(this);
		}

		public void TearDown()
		{
			if (_m_contexts.logic.battleEntity.hasBattleState)
			{
				_m_contexts.logic.battleEntity.RemoveBattleStateListener();
			}
		}

		public void Cleanup()
		{
		}

		public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
		{
			// Clearing the lists leaves the DotManage entities in place; Execute also returns
			// early from then on, because the battle is no longer Doing.
			if (BattleState == BattleState.Over)
			{
				foreach (var _entity in _m_dotEntityGroup)
				{	
					_entity.dotManage.DotInfoList.Clear();
				}
			}
		}


		public void Execute()
		{
			if (this._m_contexts.logic.battleState.BattleState != BattleState.Doing)
				return;

			if (this._m_dotEntityGroup.count <= 0)
				return;

			FP Time = _m_Logic.time.Time;
			foreach (var _entity in _m_dotEntityGroup)
			{
				DotManageComponent DotManage = _entity.dotManage;

				if (DotManage.DotInfoList.Count == 0)
				{
					continue;
				}

				// Walking backwards means that if RemoveDot takes out entry i, the entries not yet
				// visited keep their indices. Entries whose hero is missing or dead are skipped
				// entirely, so they neither tick nor expire.
				for (int i = DotManage.DotInfoList.Count - 1; i >= 0; i--)
				{
					var hero = _m_Logic.GetEntityWithActorInstanceInstanceId(DotManage.HeroInstanceId);
					if (hero == null || hero.isActorDead) continue;

					//判断是否有结算
					FP Inter_Time = Time - DotManage.DotInfoList[i].LastTriggerTime;
					// An entry ticks at most once per frame, and only while TriggerCount has not
					// passed MaxIntervalCount and the interval is above 0.001.
					if (DotManage.DotInfoList[i].TriggerCount <= DotManage.DotInfoList[i].BuffData.MaxIntervalCount
						&& DotManage.DotInfoList[i].IntervalTime > 0.001f
						&& Inter_Time > DotManage.DotInfoList[i].IntervalTime)
					{

						for (int j = 0; j < DotManage.DotInfoList[i].ParameterList.Count; j++)
						{
							DotInfo TempDotInfo = DotManage.DotInfoList[i];
							var TempParameter = TempDotInfo.ParameterList[j];

							switch (TempParameter.EffectType)
							{
								//生命持续回复
								case EWCGEffectType.HEAL:
									if (hero.hasActorHp)
									{
										// Negative heal values are clamped to zero.
										FP HP_Value = TSMath.Max(0, TempDotInfo.ParameterList[j].ParameterVale);
										_m_contexts.logic.CreateEntity().AddHeal(
											HP_Value,
											0,
											TempDotInfo.ReleaserID,
											DotManage.HeroInstanceId,
											EWCGSpecialHurtTipType.HEAL,
											TempDotInfo.IsCastSkill);
									}
									break;
								//生命持续扣除
								case EWCGEffectType.DMG:

									if (!_m_contexts.meta.service.I.SkillUtils.ImmunityDamage(hero, TempDotInfo.EffectData, TempDotInfo.ParameterList[j].DmgType))
									{
										// The damage amount is truncated to an int before the
										// wound is created, so 12.7 becomes 12.
										_m_contexts.meta.service.I.BattleUtils.CreateWoundComponent(_m_contexts.logic, 0, TempDotInfo.EffectData, (int)TempDotInfo.ParameterList[j].ParameterVale, TempDotInfo.ReleaserID, DotManage.HeroInstanceId, TempDotInfo.ReleaserRefID, EWCGSpecialHurtTipType.Skill);
									}
									break;
								case EWCGEffectType.ADD_SP:
									if (hero.hasActorSp)
									{
										// The anger change entity is created even when
										// IsHeroCanAddSp refuses the gain.
										_m_Logic.CreateEntity().AddAngerSkillChg(hero.actorInstance.InstanceId, TempDotInfo.ParameterList[j].ParameterVale);
										if(_m_contexts.meta.service.I.SkillUtils.IsHeroCanAddSp(hero))
										{
											FP Max_ANGER_Value = SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue;
											FP Target_ANGER_Value = TSMath.Min(Max_ANGER_Value, hero.actorSp.Sp + TempDotInfo.ParameterList[j].ParameterVale);
											// The result is capped at HeroAngerMaxValue and
											// truncated to a whole number by the uint cast.
											hero.ReplaceActorSp((FP)(uint)Target_ANGER_Value);
										}
									}
									break;
								case EWCGEffectType.RMV_SP:
									if (hero.hasActorSp)
									{
										_m_Logic.CreateEntity().AddAngerSkillChg(hero.actorInstance.InstanceId, -TempDotInfo.ParameterList[j].ParameterVale);
										FP Max_ANGER_Value = 0;
										// For example, Sp 30 with 50 removed becomes 0, and the
										// result is then truncated to a whole number.
										FP Target_ANGER_Value = TSMath.Max(Max_ANGER_Value, hero.actorSp.Sp - TempDotInfo.ParameterList[j].ParameterVale);//这边要注意不能扣到负数
										hero.ReplaceActorSp((FP)(uint)Target_ANGER_Value);
									}
									break;
								default:
									break;
							}

						}


						// Advancing by the interval, rather than setting the current time, keeps
						// ticks on a fixed grid. With interval 1 and last 0, a frame at 1.2 fires
						// and sets last to 1, so the next tick comes on the first frame after 2.
						DotManage.DotInfoList[i].LastTriggerTime += DotManage.DotInfoList[i].IntervalTime;
						DotManage.DotInfoList[i].TriggerCount++;
					}

					//判断是否超时
					FP Time_Bewteen = Time - DotManage.DotInfoList[i].StartTime;
					// An entry expires once elapsed time exceeds a duration above 0.001, or on its
					// first visit when the duration is exactly zero; either way, any tick due this
					// frame has already fired.
					if ((DotManage.DotInfoList[i].DurationTime > 0.001f && Time_Bewteen > DotManage.DotInfoList[i].DurationTime)
						|| DotManage.DotInfoList[i].DurationTime == 0)
					{
						_m_Meta.service.I.SkillUtils.RemoveDot(hero, DotManage, i);
					}
				}
			}
		}




	}

}
