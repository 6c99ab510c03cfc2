/*
 * Turns each logic entity that just gained a cast-skill or player-skill command into a new Meta
 * entity holding that entity, the command's component index and the command value. It only reads
 * the logic context and only writes new Meta entities, leaving the command entities in place for
 * the systems that carry them out.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    /// <summary>
    /// Hands every new hero or player skill command to the recorder: a Meta entity with a Record
    /// component, whose event reaches RecorderSystem.OnRecord in the same frame.
    /// </summary>
    public class RecordCommandSystem : ReactiveSystem<LogicEntity>
    {
        private readonly MetaContext _m_meta;

        public RecordCommandSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_meta = _contexts.meta;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // Either command being added triggers collection, and an entity carrying both is
            // collected once.
            return _context.CreateCollector(LogicMatcher.AnyOf(LogicMatcher.CastSkillCommand, LogicMatcher.PlayerSkillCommand).Added());
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return _entity.hasCastSkillCommand || _entity.hasPlayerSkillCommand;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                var e = _entities[i];
                // Two separate checks, not else-if: an entity holding both commands yields two
                // records.
                if (e.hasCastSkillCommand)
                {
                    // The component index tells the recorder which command type the stored value
                    // is.
                    _m_meta.CreateEntity().AddRecord(e, LogicComponentsLookup.CastSkillCommand, e.castSkillCommand);
                }
                if (e.hasPlayerSkillCommand)
                {
                    _m_meta.CreateEntity().AddRecord(e, LogicComponentsLookup.PlayerSkillCommand, e.playerSkillCommand);
                }
            }
        }
    }
}
