/*
 * Caches the attacker actors at construction and checks battle state each frame, returning unless
 * the battle is Doing. UpdateSoliderAttackFormationPos walks a hero's subordinate army ids and
 * switches AI on for each soldier that still exists, is not fighting and does not already have it.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace SLGBattle.View
{
    public class FormationViewSystem : IInitializeSystem, ITearDownSystem, IExecuteSystem
    {
        private LogicContext _m_logic;
        private ViewContext _m_view;
        private MetaContext _m_meta;

        //缓存队伍实体;
        private HashSet<LogicEntity> _actorGroup;

        public FormationViewSystem(Contexts _contexts)
        {
            _m_logic = _contexts.logic;
            _m_view = _contexts.view;
            _m_meta = _contexts.meta;
            // Looked up once here from the ActorInstance Comp index for Attacker.
            _actorGroup = _m_logic.GetEntitiesWithActorInstanceComp(Comp.Attacker);
        }

        public void Execute ()
        {
            if (_m_logic.battleState.BattleState != BattleState.Doing)
            {
                return;
            }
        }

        private void UpdateSoliderAttackFormationPos (LogicEntity _heroEntity)
        {
            for (var i = 0; i < _heroEntity.subordinate.ArmySidList.Count; ++i)
            {
                var id = _heroEntity.subordinate.ArmySidList[i];
                var soliderEntity = _m_logic.GetEntityWithActorInstanceInstanceId(id);
                
                if (null == soliderEntity) continue;
                
                if (soliderEntity.isFighting) continue;
                // Soldiers already fighting or already AI-enabled are left as they are, so
                // repeated calls change nothing for them.
                if (soliderEntity.isAiEnable) continue;
                soliderEntity.isAiEnable = true;
            }
        }
        
        public void Initialize ()
        {
        }

        public void TearDown ()
        {
        }
    }
}
