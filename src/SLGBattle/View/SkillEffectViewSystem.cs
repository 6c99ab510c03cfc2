/*
 * Reactive system on the logic context whose collector gathers entities that gain a SkillEffect
 * component and whose Filter lets every one through, but its Execute is empty, so collected
 * entities are gathered and then dropped; the class carries an Obsolete attribute.
 */
using System.Collections.Generic;
using SLGBattle.View;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using XLua;

namespace SLGBattle.View
{
    [System.Obsolete("已经用事件机制代替")]
    public class SkillEffectViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _m_logic;
        private readonly ViewContext _m_view;

        List<long> _m_lEffectList = new List<long>();

         
        public SkillEffectViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_logic = _contexts.logic;
            _m_view = _contexts.view;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.SkillEffect);
        }

        protected override bool Filter(LogicEntity _entity)
        {
            // Returning true means no collected entity is rejected before Execute.
            return true;
        }
    }
}
