using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    /// <summary>
    /// Carries out player (global) skill commands: the side's skill is marked released and its
    /// effects run between the two sides' heroes. A skill that cannot be released ends the
    /// player skill state at once. Command entities are destroyed in Cleanup, after the recorder
    /// has seen them.
    /// </summary>
    public class PlayerSkillCommandSystem : ReactiveSystem<LogicEntity>, ICleanupSystem
    {
        private readonly Contexts _m_contexts;
        private readonly List<LogicEntity> _m_done = new List<LogicEntity>();

        public PlayerSkillCommandSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_contexts = _contexts;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.PlayerSkillCommand.Added());
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return _entity.hasPlayerSkillCommand;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                var command = _entities[i].playerSkillCommand;
                if (!Release(command.PlayerComp, command.SkillInfo))
                {
                    _m_contexts.logic.ReplacePlayerSkillState(PlayerSkillState.PlayerSkillOver, 0);
                }
                _m_done.Add(_entities[i]);
            }
        }

        private bool Release(Comp _comp, PlayerSkillInfo _info)
        {
            var logic = _m_contexts.logic;
            if (_info == null || logic.battleState.BattleState != BattleState.Doing)
            {
                return false;
            }
            // The command may be a copy (a replay reads it from JSON), so the side's own slot is
            // the one marked.
            var side = _comp == Comp.Attacker ? logic.playerSkillMessage.Attacker : logic.playerSkillMessage.Defender;
            PlayerSkillInfo slot = null;
            if (side.SkillInfo1 != null && side.SkillInfo1.SkillType == _info.SkillType)
            {
                slot = side.SkillInfo1;
            }
            else if (side.SkillInfo2 != null && side.SkillInfo2.SkillType == _info.SkillType)
            {
                slot = side.SkillInfo2;
            }
            if (slot == null || !_m_contexts.meta.service.I.SkillUtils.IsCanReleaseGlobalSkill(logic, _comp, slot))
            {
                return false;
            }
            slot.IsRelease = true;
            return _m_contexts.meta.service.I.SkillUtils.ReleaseGlobalSkill(_m_contexts, _comp, slot);
        }

        public void Cleanup()
        {
            for (int i = 0; i < _m_done.Count; i++)
            {
                if (_m_done[i].isEnabled)
                {
                    _m_done[i].Destroy();
                }
            }
            _m_done.Clear();
        }
    }
}
