/*
 * Applies deferred skill effects once their delay has passed, then destroys the entities that
 * carry them. Group events copy entities with DelaySkillEffect into a list. Execute fires each
 * effect once, guarded by IsHited, and queues entities for destruction, which Cleanup carries out
 * at the end of the frame. Destroying an entity removes it from the group and so from the list.
 */
using Entitas;

namespace SLGBattle
{
	using System.Collections.Generic;
	using SLGBattle;
	using SLGGame.RefData;

	public class DelaySkillEffectSystem : IExecuteSystem, ICleanupSystem
	{
		private Entitas.IGroup<LogicEntity> _m_skillEntityGroup;
		private List<LogicEntity> _m_SkillEffectList;
		private readonly LogicContext _m_logic;
		private readonly MetaContext _m_Meta;
		private readonly Contexts _m_contexts;
		private List<LogicEntity> _m_destroyedSkillEntityList;

		public DelaySkillEffectSystem(Contexts _contexts)
		{
			_m_contexts = _contexts;
			_m_Meta = _contexts.meta;
			_m_logic = _contexts.logic;

			_m_SkillEffectList = new List<LogicEntity>();
			_m_destroyedSkillEntityList = new List<LogicEntity>();

			_m_skillEntityGroup = _m_logic.GetGroup(LogicMatcher.DelaySkillEffect);

			this._m_skillEntityGroup.OnEntityAdded += GroupChanged;
			this._m_skillEntityGroup.OnEntityRemoved += RemovedGroupChange;
		}

		private void GroupChanged(Entitas.IGroup<LogicEntity> group, LogicEntity entity, int index, Entitas.IComponent component)
		{
			_m_SkillEffectList.Add(entity);
		}

		private void RemovedGroupChange(Entitas.IGroup<LogicEntity> group, LogicEntity entity, int index, Entitas.IComponent component)
		{
			_m_SkillEffectList.Remove(entity);
		}

		public void Execute()
		{
			// While the battle is Over, nothing fires and nothing is queued.
			if (_m_contexts.logic.battleState.BattleState == BattleState.Over)
				return;

			var time = this._m_logic.time.Time;
			for (int index = 0; index < this._m_SkillEffectList.Count; index++)
			{
				var effectEntity = this._m_SkillEffectList[index];
				var delaySkillEffect = effectEntity.delaySkillEffect;
				var delta_time = time - delaySkillEffect.CastTime;
				// The comparison is strict: with a delay of 0.5 and a cast at 2.0, the effect
				// fires on the first frame where time exceeds 2.5. The caster is looked up at
				// firing time and may be null if it has left the logic context.
				if (!delaySkillEffect.IsHited && delta_time > delaySkillEffect.EffectDelayTime)
				{
					LogicEntity _caster = this._m_logic.GetEntityWithActorInstanceInstanceId(delaySkillEffect.CasterID);
					this._m_Meta.service.I.SkillUtils.HandleDealEffect(_m_contexts,
						delaySkillEffect.SkillID, _caster,
						delaySkillEffect.TargetInstanceList,
						delaySkillEffect.EffectInfoList, delaySkillEffect.EffectObj,
						delaySkillEffect.HurtTipType,
						delaySkillEffect.IsCastSkill);
					delaySkillEffect.IsHited = true;
				}

				// Only delays above 0.001 are queued here, so an entity with a near-zero delay
				// fires once and then stays in the list, with IsHited keeping it from firing
				// again.
				if (delaySkillEffect.EffectDelayTime > 0.001f && delta_time > delaySkillEffect.EffectDelayTime)
				{
					this._m_destroyedSkillEntityList.Add(this._m_SkillEffectList[index]);
				}
			}
		}

		public void Cleanup()
		{
			// Runs in reverse order; each Destroy triggers RemovedGroupChange, which edits the
			// tracked list rather than this queue.
			for (int i = this._m_destroyedSkillEntityList.Count - 1; i >= 0; i--)
			{
				this._m_destroyedSkillEntityList[i].Destroy();
			}
			this._m_destroyedSkillEntityList.Clear();
		}
	}
	
}
