/*
 * Counts down skill cooldowns each frame. Every entity in the SkillCooldown group has DeltaTime
 * subtracted from each entry of its CooldownData, and entries that reach zero or below are
 * removed, ending that cooldown.
 */
using Entitas;

namespace SLGBattle
{
    public class SkillCoolDownSystem : IExecuteSystem
    {
        private LogicContext _m_logicContext;
        private IGroup<LogicEntity> _m_skillCooldownEntityGroup;

        public SkillCoolDownSystem(Contexts _contexts)
        {
            _m_logicContext = _contexts.logic;
            _m_skillCooldownEntityGroup = _m_logicContext.GetGroup(LogicMatcher.SkillCooldown);
        }

        public void Execute()
        {
            // Nothing to count down when no entity has cooldowns.
            if (_m_skillCooldownEntityGroup.count <= 0)
            {
                return;
            }
            //倒计时
            var time = _m_logicContext.time.DeltaTime;

            foreach (var entity in _m_skillCooldownEntityGroup)
            {
                var skillCooldownComp = entity.skillCooldown;
                if (skillCooldownComp == null)
                {
                    continue;
                }
                var cooldownData = skillCooldownComp.CooldownData;
                if (cooldownData == null || cooldownData.Count == 0)
                {
                    continue;
                }
                // 技能冷却时间刷新
                for (int i = cooldownData.Count - 1; i >= 0; i--)
                {
                    // Iterating backwards lets RemoveAt drop an entry without skipping the next
                    // one. Example: 0.05 left with DeltaTime 0.033 leaves 0.017; the next frame
                    // gives -0.016, so the entry is removed.
                    var skillCD = cooldownData[i];
                    skillCD.CoolDownTime -= time;

                    if (skillCD.CoolDownTime <= 0)
                    {
                        cooldownData.RemoveAt(i);
                    }
                    else
                    {
                        // Stores the decreased time back at the same index so the next frame
                        // continues from it.
                        cooldownData[i] = skillCD;
                    }
                }
            }
        }
    }
}
