/*
 * HealEventSystem calls OnHeal with each added Heal component's fields in this order.
 */
using SLGBattle;
using TrueSync;

public interface IHealListener
{
    void OnHeal(LogicEntity entity, FP HealValue, int SkillID, uint AttackInstanceId, uint InjuredInstanceId, EWCGSpecialHurtTipType HurtTipType, bool IsCastSkill);
}
