/*
 * Listener objects that SkillEffectEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class SkillEffectListenerComponent : IComponent
{
    public List<ISkillEffectListener> value;
}
