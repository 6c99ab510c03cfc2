/*
 * The collector gathers entities that just gained a cast command. Execute checks and runs each one
 * in order and records it in a list, and Cleanup destroys and clears that list. A command
 * therefore lasts one frame whether or not it cast.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Carries out hero skill commands (from the input or a replay): a living hero with full
    /// anger that may cast starts its active skill on its current target, and the view is told
    /// the hero skill began. Command entities are destroyed in Cleanup, after the recorder has
    /// seen them.
    /// </summary>
    public class CastSkillCommandSystem : ReactiveSystem<LogicEntity>, ICleanupSystem
    {
        private readonly LogicContext _m_logic;
        private readonly MetaContext _m_meta;
        /// <summary>
        /// Shared by Execute and Cleanup. Clearing it in Cleanup keeps the same entity from being
        /// destroyed in two frames.
        /// </summary>
        private readonly List<LogicEntity> _m_done = new List<LogicEntity>();

        public CastSkillCommandSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_logic = _contexts.logic;
            _m_meta = _contexts.meta;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.CastSkillCommand.Added());
        }

        protected override bool Filter(LogicEntity _entity)
        {
            // Drops entities whose command was removed between collection and execution.
            return _entity.hasCastSkillCommand;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                var command = _entities[i].castSkillCommand;
                CastSkill(command.ActorInstanceId, command.SkillId);
                // Queued even when CastSkill returns early, so rejected commands are destroyed
                // too.
                _m_done.Add(_entities[i]);
            }
        }

        private void CastSkill(uint _actorId, int _skillId)
        {
            // Commands that arrive before or after the fighting phase are ignored.
            if (_m_logic.battleState.BattleState != BattleState.Doing)
            {
                return;
            }
            var hero = _m_logic.GetEntityWithActorInstanceInstanceId(_actorId);
            var skillUtils = _m_meta.service.I.SkillUtils;
            // A skill id of 0 means there is no skill. A hero without an anger component can never
            // cast.
            if (hero == null || hero.isActorDead || !hero.hasActorSp || _skillId == 0)
            {
                return;
            }
            // Anger must be at least the table maximum, and SkillUtils must allow the attack.
            // Otherwise nothing happens and no anger is spent here.
            if (hero.actorSp.Sp < GeneralTable.Instance.HeroAngerMaxValue || !skillUtils.IsHeroCanSkillAttack(hero))
            {
                return;
            }
            SkillLevel skillLvl = SkillLevelTable.SkillLevelsByKey(_skillId);
            SkillActiveEffectGroup group = SkillActiveEffectGroupTable.SkillActiveEffectGroupsByKey(_skillId);
            // Fallback direction along the field: +z for an attacker and -z for a defender. It is
            // used when there is no living target.
            TSVector dir = new TSVector(0, 0, hero.actorInstance.Comp == Comp.Attacker ? 1 : -1);
            // Target id 0 means no target. The lookup can also return null if that actor entity is
            // gone.
            var target = hero.attacktarget.AttackTargetId == 0 ? null : _m_logic.GetEntityWithActorInstanceInstanceId(hero.attacktarget.AttackTargetId);
            if (target != null && !target.isActorDead)
            {
                // A vector from the hero to the target, not normalized, so its length is their
                // distance.
                dir = target.position.PosV3 - hero.position.PosV3;
            }
            skillUtils.SkillAttackCommand(hero, _m_logic, new SkillLevelData(skillLvl), _m_logic.time.Time, skillLvl.ActionTime, group, dir);
            // Set only after the attack command is issued, so the view hears of skills that
            // actually started.
            _m_logic.ReplaceHeroSkillState(HeroSkillState.HeroSkillStart, _actorId);
        }

        public void Cleanup()
        {
            for (int i = 0; i < _m_done.Count; i++)
            {
                // Skips entities that another system already destroyed this frame. Destroying a
                // disabled Entitas entity throws.
                if (_m_done[i].isEnabled)
                {
                    _m_done[i].Destroy();
                }
            }
            _m_done.Clear();
        }
    }
}
