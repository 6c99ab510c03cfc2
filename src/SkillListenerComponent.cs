/*
 * Listener objects that SkillEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class SkillListenerComponent : IComponent
{
    public List<ISkillListener> value;
}
