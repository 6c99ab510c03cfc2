/*
 * Listener objects that SkillReleaseSwitchEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class SkillReleaseSwitchListenerComponent : IComponent
{
    public List<ISkillReleaseSwitchListener> value;
}
