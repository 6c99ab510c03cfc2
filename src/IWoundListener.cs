/*
 * Callback for damage: FP amount, skill, Effect row, attacker and injured ids, ref id and hurt
 * tip.
 */
using SLGBattle;
using TrueSync;

public interface IWoundListener
{
    void OnWound(LogicEntity entity, FP DamageValue, int SkillID, SLGGame.RefData.Effect EffectData, uint AttackInstanceId, uint InjuredInstanceId, int AttackInRefID, EWCGSpecialHurtTipType HurtTipType);
}
