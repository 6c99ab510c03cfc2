/*
 * Holds the listeners that DelaySkillEffectEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class DelaySkillEffectListenerComponent : IComponent
{
    public List<IDelaySkillEffectListener> value;
}
