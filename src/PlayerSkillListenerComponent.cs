/*
 * Logic-context component listing the IPlayerSkillListener objects that PlayerSkillEventSystem
 * notifies.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class PlayerSkillListenerComponent : IComponent
{
    public List<IPlayerSkillListener> value;
}
