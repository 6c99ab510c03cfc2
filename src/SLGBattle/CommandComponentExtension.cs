// 这个是将command命令加入component,实现逻辑驱动的

namespace SLGBattle
{
    public static class CommandComponentExtension
    {
        public static void AddCastSkillCommand(this LogicEntity logicEntity, CastSkillCommandComponent component)
        {
            // Fixed component index that AddComponent receives along with the cast-skill command.
            int index = 58;
            logicEntity.AddComponent(index,component);
        }
        
        public static void AddPlayerSkillCommand(this LogicEntity logicEntity,PlayerSkillCommandComponent component)
        {
            int index = 86;

            int skillId = BattleUtils.GetPlayerSkillID(component.SkillInfo.SkillType, component.SkillInfo.SkillLvl);

            // The state is replaced only when it is not already PlayerSkillStart, so a second
            // command arriving after a skill has started keeps the first skill id; the component
            // is added in both cases.
            if (Contexts.sharedInstance.logic.playerSkillState.PlayerSkillStatus !=
                    PlayerSkillState.PlayerSkillStart)
            {
                Contexts.sharedInstance.logic.ReplacePlayerSkillState(PlayerSkillState.PlayerSkillStart, skillId);
            }
            logicEntity.AddComponent(index,component);
        }
    }
}
