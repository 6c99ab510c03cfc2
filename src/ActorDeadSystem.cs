/*
 * Reacts to logic entities that have both an actor instance and the actor-dead marker, and winds
 * down what they do while alive. A building's death removes the city wall. SP is set to zero, AI
 * and movement are stripped, and any bound RVO agent is shrunk and parked at the origin. The state
 * is set to DEATH, and destruction is queued once.
 */
using Entitas;
using System.Collections.Generic;
using SLGBattle;
using UnityEngine;

public class ActorDeadSystem : Entitas.ReactiveSystem<LogicEntity>
{
    LogicContext _logicContext;
    public ActorDeadSystem(Contexts _contexts) : base(_contexts.logic)
    {
        _logicContext = _contexts.logic;
    }

    protected override void Execute(List<LogicEntity> _entities)
    {
        // Walks the collected list from the end, skipping null entries instead of touching them.
        for (int i = _entities.Count - 1; i >= 0; i--)
        {
            var _e = _entities[i];
            if (_e == null)
            {
                continue;
            }

			if (_e.actorType.Value == SLGGame.RefData.EnumActorType.BUILDING)
			{
				_logicContext.RemoveCityWall();
			}

            if (_e.hasActorSp)
            {
                _e.ReplaceActorSp(0);
            }
            if (_e.hasAI)
            {
                _e.RemoveAI();
            }
            if (_e.hasMove)
            {
                _e.RemoveMove();
            }
            if (_e.hasMoveTarget)
            {
                _e.RemoveMoveTarget();
            }


			// The RVO lookup returns -1 when no agent is bound to this instance id, and then the
			// crowd step is skipped.
			var agentId = RVO.Simulator.Instance.GetAgnetIdByExternalId(_e.actorInstance.InstanceId);
			if(agentId != -1)
            {
				// Zero radius, origin position and zero preferred velocity leave the dead agent
				// taking no space among the other agents.
				RVO.Simulator.Instance.setAgentRadius(agentId, 0);
				RVO.Vector2 p = new RVO.Vector2(0, 0);
				RVO.Simulator.Instance.setAgentPosition(agentId, p);
				RVO.Simulator.Instance.setAgentPrefVelocity(agentId, p);
            }

			if (_e.hasActorState && _e.actorState.ActorState != SLGGame.ESLGActorState.DEATH)
            {
                _e.ReplaceActorState(global::SLGGame.ESLGActorState.DEATH);
            }

			// The guard keeps a second trigger from adding NeedDestroy twice. Actors whose level
			// data has a nonzero death skill id get 10 instead of 0.
			if (!_e.hasNeedDestroy)
            {
                if (_e.actorInstance.ActorLvlRef.DeathSkillId == 0)
                {
                    _e.AddNeedDestroy(0);
                }
                else
                {
                    _e.AddNeedDestroy(10);
                }
				
            }
        }

    }

    protected override bool Filter(LogicEntity _entity)
    {
        return true;
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> _context)
    {
        // Filter accepts everything, so this collector alone decides which entities reach Execute.
        return _context.CreateCollector(LogicMatcher.AllOf(
            LogicMatcher.ActorInstance,
            LogicMatcher.ActorDead));

    }
}
