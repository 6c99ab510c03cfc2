/*
 * Runs timed buffs for battle actors in an Entitas world. Each frame during the Doing state,
 * Execute finds expired buffs, removes them from each actor's BuffDic and creates a
 * BuffDisappearNotice entity for each one. The add and disappear listeners registered in
 * Initialize react to notice entities: they apply or undo damage-over-time, heal-over-time,
 * shields, property changes and control states, and they queue the notice entity for destruction.
 * Cleanup then destroys the queued entities. _m_Tempbuff is a shared scratch list holding a copy
 * of a BuffDic's keys, so entries can be removed while looping.
 */
using Entitas;
using SLGGame.RefData;
using SLGGame;
using TrueSync;
using System.Collections.Generic;

namespace SLGBattle
{
	public class BuffSystem : IExecuteSystem, IInitializeSystem, ITearDownSystem, ICleanupSystem, IBuffAddNoticeListener, IBuffDisappearNoticeListener, IBattleStateListener
	{
		private MetaContext _m_Meta;
		private LogicContext _m_Logic;
		private Contexts _m_Contexts;
		private IGroup<LogicEntity> _m_buffEntityGroup;
		/// <summary>
		/// Notice entities handed to the listeners. They are kept until Cleanup rather than
		/// destroyed inside the callbacks.
		/// </summary>
		private List<LogicEntity> _m_DestroyedBuffEntityList;
		/// <summary>
		/// Reusable snapshot of buff ids. Both Execute and the invincible branch clear it before
		/// filling it.
		/// </summary>
		private List<long> _m_Tempbuff = new List<long>();

		public BuffSystem(Contexts _contexts)
		{
			_m_Contexts = _contexts;
			_m_Meta = _contexts.meta;
			_m_Logic = _contexts.logic;
			_m_buffEntityGroup = _m_Logic.GetGroup(LogicMatcher.BuffManage);
			_m_DestroyedBuffEntityList = new List<LogicEntity>();
		}

		public void Initialize()
		{
			// The listeners must be on the battle entity before any notice arrives, otherwise
			// those notices are never handled by this system.
			_m_Logic.battleEntity.AddBattleStateListener(this);
			_m_Logic.battleEntity.AddBuffAddNoticeListener(this);
			_m_Logic.battleEntity.AddBuffDisappearNoticeListener(this);
		}

		public void TearDown()
		{
			if (_m_Logic.battleEntity.hasBattleState)
			{
				_m_Logic.battleEntity.RemoveBattleStateListener();
			}

			if (_m_Logic.battleEntity.hasBuffAddNoticeListener)
			{
				_m_Logic.battleEntity.RemoveBuffAddNoticeListener(this, true);
			}

			if (_m_Logic.battleEntity.hasBuffDisappearNoticeListener)
			{
				_m_Logic.battleEntity.RemoveBuffDisappearNoticeListener(this, true);
			}

			_m_DestroyedBuffEntityList.Clear();
			_m_Tempbuff.Clear();
		}

		public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
		{
			// Once the battle is over, every buff dictionary is emptied directly, so no disappear
			// notices are created and buff effects are not reversed.
			if (BattleState == BattleState.Over)
			{
				foreach (var heroEntity in _m_buffEntityGroup)
				{
					heroEntity.buffManage.BuffDic.Clear();
				}
			}
		}

		public void Execute()
		{
            // Buffs only age while the battle state is Doing, so pausing that state freezes all
            // buff timers.
            if (_m_Logic.battleState.BattleState != BattleState.Doing)
				return;
			if (_m_buffEntityGroup.count <= 0)
				return;
			var _time = _m_Logic.time.Time;
			foreach (var _hero in _m_buffEntityGroup)
			{
				var buffManage = _hero.buffManage;
				if (buffManage.BuffDic.Count == 0)
					continue;
				// The keys are copied first because Remove inside the loop would otherwise change
				// the dictionary being read.
				_m_Tempbuff.Clear();
				_m_Tempbuff.AddRange(buffManage.BuffDic.Keys);
				for (int i = _m_Tempbuff.Count - 1; i >= 0; i--)
				{
					var duration = _time - buffManage.BuffDic[_m_Tempbuff[i]].StartTime;
                    // A buff expires when its duration is above 0.001 and the elapsed time is
                    // strictly greater than it, or when its duration is exactly zero. For example,
                    // start 2 and duration 5 survive at time 7 (elapsed 5 is not greater than 5)
                    // and expire at 7.5. A duration between 0 and 0.001, or a negative one, never
                    // expires here.
                    if ((buffManage.BuffDic[_m_Tempbuff[i]].DurationTime > (FP)0.001f && duration > buffManage.BuffDic[_m_Tempbuff[i]].DurationTime) || (buffManage.BuffDic[_m_Tempbuff[i]].DurationTime == 0))
					{
						var entity = _m_Logic.CreateEntity();
						// The notice entity is handled by OnBuffDisappearNotice, which reverses
						// the buff's effects.
						entity.AddBuffDisappearNotice(buffManage.HeroInstanceId, _m_Tempbuff[i]);
						buffManage.BuffDic.Remove(_m_Tempbuff[i]);
					}
				}
			}
		}

		public void Cleanup()
		{
			// These are only the notice entities collected this frame. Clearing the list
			// afterwards stops any entity from being destroyed twice.
			for (int i = _m_DestroyedBuffEntityList.Count - 1; i >= 0; i--)
			{
				var entity = _m_DestroyedBuffEntityList[i];
				entity.Destroy();
			}
			_m_DestroyedBuffEntityList.Clear();
		}

		public void OnBuffAddNotice(LogicEntity entity, uint CastInstanceId, uint InjuredInstanceId, int SkillID, long BuffID, Effect EffectInfo, FP StartTime, FP DurationTime, bool IsCastSkill)
		{
			// The notice is queued before the validity checks, so it is destroyed even when the
			// buff is ignored.
			_m_DestroyedBuffEntityList.Add(entity);

			var InjuredEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(InjuredInstanceId);
			var AttackEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(CastInstanceId);
			// The buff is dropped when either the caster or the target is missing or dead, or when
			// the target has no BuffProperties.
			if (InjuredEntity == null || InjuredEntity.isActorDead == true || InjuredEntity.hasBuffProperties == false || AttackEntity == null || AttackEntity.isActorDead == true)
				return;
			var BuffData = BuffTable.BuffsByKey((int)BuffID);
			var BuffType = BuffData.BuffType;
			switch (BuffType)
			{
				case EnumBuffType.HealDot:
				{
					if (InjuredEntity.hasDotManage == false)
						break;
					// Only one earlier heal-over-time with the same buff id is replaced. The new
					// one goes to the front of the list, so the newest entry comes first.
					ReplaceDot(BuffData.Id, ref InjuredEntity.dotManage.DotInfoList);
					var parameterList = _m_Meta.service.I.SkillUtils.GetDotParameterList(_m_Contexts,
						AttackEntity, InjuredEntity, BuffData.IntervalEffect, SkillID);
					var dotInfo = new DotInfo(CastInstanceId, AttackEntity.actorInstance.ActorRef.Id, BuffData, EffectInfo,
						StartTime, DurationTime, StartTime, (FP)(BuffData.IntervalCheckTime * 0.001f), 0, parameterList,
						IsCastSkill);
					InjuredEntity.dotManage.DotInfoList.Insert(0, dotInfo); 
					break;
				}
				case EnumBuffType.Shield:
				{
					if (InjuredEntity.hasShieldManage == false)
						break;
					var shield = new ShieldInfo();
					shield.BuffID = BuffData.Id;
					if (BuffData.ShieldValueType == EnumShieldValueType.Damage)
					{
						// Damage-based shields apply only when the buff comes from the caster's
						// active skill and the buff has at least one property. Otherwise
						// ShieldVale stays 0 and no shield is added.
						if (SkillID == AttackEntity.actorInstance.Properties.ActiveSkillID && BuffData.PropertyLength > 0)//主动技能
						{
							FP totalDamage = 0;
							if (_m_Logic.skillDamageAllInfo.DicSkillDamageAllInfo.ContainsKey(AttackEntity.actorInstance.InstanceId))
							{
								totalDamage = _m_Logic.skillDamageAllInfo.DicSkillDamageAllInfo[AttackEntity.actorInstance.InstanceId].CurSkillDamage;
							}
							// The table value is a fraction in units of 0.0001. For example, a
							// value of 5000 with 1200 current skill damage gives 600, and the
							// result is truncated to an int.
							shield.ShieldVale = (int)(totalDamage * (FP)BuffData.Property(0).Value.Value * (FP)0.0001f);
						}
					}
					else
					{
						for (int i = 0; i < BuffData.PropertyLength; i++)
						{
							// Each property adds the caster's current attribute times
							// value×0.0001. For example, 800 attack with a value of 2500 adds 200.
							shield.ShieldVale += (int)(_m_Meta.service.I.SkillUtils.GetCurrentAttribute(_m_Contexts.logic, CastInstanceId, BuffData.Property(i).Value.Type) * (FP)BuffData.Property(i).Value.Value * (FP)0.0001f);
						}
					}

					// A shield that works out to zero or less is discarded.
					if (shield.ShieldVale > 0)
					{
						_m_Meta.service.I.SkillUtils.AddNewShield(InjuredEntity, InjuredEntity.shieldManage, shield);
					}
					break;
				}
				case EnumBuffType.Dot:
				{
					if (InjuredEntity.hasDotManage == false)
						break;
					var parameterList = _m_Meta.service.I.SkillUtils.GetDotParameterList(_m_Contexts,
						AttackEntity, InjuredEntity, BuffData.IntervalEffect, SkillID);
					var dotInfo = new DotInfo(CastInstanceId, AttackEntity.actorInstance.ActorRef.Id, BuffData, EffectInfo,
						StartTime, DurationTime, StartTime, (FP)(BuffData.IntervalCheckTime * 0.001f), 0, parameterList,
						IsCastSkill);
					_m_Meta.service.I.SkillUtils.AddNewDot(InjuredEntity, InjuredEntity.dotManage, dotInfo);
					break;
				}
				default://增益buff
				{
					for (int i = 0; i < BuffData.PropertyLength; i++)
					{
						var property = BuffData.Property(i).Value;
						FP propertiesVale;
						// For percent properties the fraction itself is stored, so 1500 becomes
						// 0.15. For flat properties the fraction is applied to the target's base
						// value, so a base of 200 with 1500 adds 30.
						if (InjuredEntity.buffProperties.BuffActorProperties.IsPropertiesPercent(property.Type))
							propertiesVale = (FP)(property.Value * 0.0001f);
						else
							propertiesVale = InjuredEntity.actorInstance.Properties.GetPropertiesVale(property.Type) * (FP)(property.Value * 0.0001f);
						InjuredEntity.buffProperties.BuffActorProperties.AddPropertiesVale(property.Type,
							propertiesVale);
					}

					break;
				}
			}

			// Buffs with no effect type change numbers only and create no status entity.
			if (BuffData.BuffEffectType == EnumBuffEffectType.NONE)
				return;
			
			foreach (var _b in InjuredEntity.buffManage.BuffDic)
			{
				var _data = BuffTable.BuffsByKey((int) _b.Key);
				// When another buff with the same effect type but a different id is already on the
				// target, the status is not announced again and its state change is skipped.
				if (_data.BuffEffectType == BuffData.BuffEffectType && _data.Id != BuffData.Id)
					return;
			}
			var entityAdd = _m_Logic.CreateEntity();
			entityAdd.AddAddHeroStatus(InjuredInstanceId, BuffData);
			switch (BuffData.BuffEffectType)
			{
				case EnumBuffEffectType.enchantment:
				{
					InjuredEntity.attacktarget.AttackTargetId = 0;
					break;
				}
				case EnumBuffEffectType.stun:
				case EnumBuffEffectType.frozen:
				case EnumBuffEffectType.petrifaction:
				{
					// An actor already under CONTROL is left untouched. Otherwise movement is
					// stopped, its skill entities are marked with NeedDestroy(0) and the state
					// becomes CONTROL.
					if (InjuredEntity.hasActorState && InjuredEntity.actorState.ActorState != ESLGActorState.CONTROL)
					{
						if (InjuredEntity.hasMove)
						{
							InjuredEntity.RemoveMove();
						}

						if (InjuredEntity.hasMoveTarget)
						{
							InjuredEntity.RemoveMoveTarget();
						}

						var entityWithSkill = _m_Logic.GetEntitiesWithSkill(InjuredEntity.actorInstance.InstanceId);
						foreach (var _entity in entityWithSkill)
						{
							_entity.ReplaceNeedDestroy(0);
						}

						InjuredEntity.ReplaceActorState(ESLGActorState.CONTROL);
					}
					break;
				}
				case EnumBuffEffectType.invincible:
				{
					// Invincibility purges every DEBUFF on the target and sends a disappear notice
					// for each one, so their effects are undone through OnBuffDisappearNotice.
					if (InjuredEntity.buffManage.BuffDic.Count != 0)
					{
						_m_Tempbuff.Clear();
						_m_Tempbuff.AddRange(InjuredEntity.buffManage.BuffDic.Keys);
						for (int j = _m_Tempbuff.Count - 1; j >= 0; j--)
						{
							var _data = BuffTable.BuffsByKey((int)_m_Tempbuff[j]);
							if (_data.BuffAdditionType == EnumBuffAdditionType.DEBUFF)
							{
								var entity1 = _m_Logic.CreateEntity();
								entity1.AddBuffDisappearNotice(InjuredEntity.buffManage.HeroInstanceId, _m_Tempbuff[j]);
								InjuredEntity.buffManage.BuffDic.Remove(_m_Tempbuff[j]);
							}
						}
					}
					// The target is freed from control immediately, even though stun or freeze
					// buffs that are not DEBUFFs stay in BuffDic.
					if (InjuredEntity.actorState.ActorState == ESLGActorState.CONTROL)
					{
						InjuredEntity.ReplaceActorState(ESLGActorState.IDLE);
					}
					break;
				}
			}
		}

		private void ReplaceDot(int _buffID, ref List<DotInfo> _dotInfoList)
		{
			// The list is searched backwards, and at most one entry with the matching buff id is
			// removed.
			for (int i = _dotInfoList.Count-1;i>=0;i--)
			{
				if (_buffID == _dotInfoList[i].BuffData.Id)
				{
					_dotInfoList.Remove(_dotInfoList[i]);
					break;
				}
			}
		}
		
		/// <summary>
		/// Returns true if any remaining buff is a stun, frozen or petrifaction buff.
		/// </summary>
		private bool HasControlBuff(LogicEntity _entity)
		{
			foreach (var _b in _entity.buffManage.BuffDic)
			{
				var _type = BuffTable.BuffsByKey((int)_b.Key).BuffEffectType;
				if (_type == EnumBuffEffectType.stun || _type == EnumBuffEffectType.frozen || _type == EnumBuffEffectType.petrifaction)
					return true;
			}
			return false;
		}

		public void OnBuffDisappearNotice(LogicEntity entity, uint HeroInstanceId, long BuffID)
		{
			_m_DestroyedBuffEntityList.Add(entity);

			var injuredEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(HeroInstanceId);
			if (injuredEntity == null || injuredEntity.isActorDead == true || injuredEntity.hasBuffProperties == false)
				return;
			var BuffData = BuffTable.BuffsByKey((int)BuffID);
			var BuffType = BuffData.BuffType;
			switch (BuffType)
			{
				case EnumBuffType.NONE:
				{
					// This subtracts the amount recomputed with the same formula used when the
					// buff was added. A flat buff therefore reads the current base value again.
					for (int i = 0; i < BuffData.PropertyLength; i++)
					{
						var property = BuffData.Property(i).Value;
						FP propertiesVale;
						if (injuredEntity.buffProperties.BuffActorProperties.IsPropertiesPercent(property.Type))
							propertiesVale = (FP)(property.Value * 0.0001f);
						else
							propertiesVale = injuredEntity.actorInstance.Properties.GetPropertiesVale(property.Type) * (FP)(property.Value * 0.0001f);
						injuredEntity.buffProperties.BuffActorProperties.AddPropertiesVale(property.Type,
							-propertiesVale);
					}

					break;
				}
				case EnumBuffType.Shield:
				{
					if (injuredEntity.hasShieldManage == false)
						break;
					_m_Meta.service.I.SkillUtils.RemoveShield(injuredEntity, injuredEntity.shieldManage, (int)BuffData.Id);
					break;
				}
			}

			if (BuffData.BuffEffectType == EnumBuffEffectType.NONE)
				return;
			// While any remaining buff shares this effect type, the status is kept and no
			// StatusDisappear entity is created.
			foreach (var _b in injuredEntity.buffManage.BuffDic)
			{
				var _data = BuffTable.BuffsByKey((int) _b.Key);
				if (_data.BuffEffectType == BuffData.BuffEffectType)
					return;
			}
			var entityDispear = _m_Logic.CreateEntity();
			entityDispear.AddStatusDisappear(HeroInstanceId, BuffData);
			switch (BuffData.BuffEffectType)
			{
				case EnumBuffEffectType.stun:
				{
					// The actor returns to IDLE only when no other control buff of any type is
					// left. For example, losing a stun while still frozen keeps the actor
					// controlled.
					if (injuredEntity.actorState.ActorState != ESLGActorState.IDLE && !HasControlBuff(injuredEntity))
					{
						injuredEntity.ReplaceActorState(ESLGActorState.IDLE);
					}
					break;
				}
				case EnumBuffEffectType.frozen:
				{
					if (injuredEntity.actorState.ActorState != ESLGActorState.IDLE && !HasControlBuff(injuredEntity))
					{
						injuredEntity.ReplaceActorState(ESLGActorState.IDLE);
					}
					break;
				}
				case EnumBuffEffectType.petrifaction:
				{
					if (injuredEntity.actorState.ActorState != ESLGActorState.IDLE && !HasControlBuff(injuredEntity))
					{
						injuredEntity.ReplaceActorState(ESLGActorState.IDLE);
					}
					break;
				}
				case EnumBuffEffectType.enchantment:
				{
					injuredEntity.attacktarget.AttackTargetId = 0;
					break;
				}
			}
		}

	}
}
