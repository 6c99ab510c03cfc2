/*
 * Logic-context component listing the IPlayerSkillStateListener objects that
 * PlayerSkillStateEventSystem calls.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class PlayerSkillStateListenerComponent : IComponent
{
    public List<IPlayerSkillStateListener> value;
}
