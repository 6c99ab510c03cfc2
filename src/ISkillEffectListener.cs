/// <summary>
/// Callback with caster and effect target ids, an sfx id and a cast-skill flag.
/// </summary>
public interface ISkillEffectListener
{
    void OnSkillEffect(LogicEntity entity, uint CasterID, uint EffectTargetID, long SfxID, bool IsCastSkill);
}
