/*
 * Holds the listeners that DefenderGSSwitchEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class DefenderGSSwitchListenerComponent : IComponent
{
    public List<IDefenderGSSwitchListener> value;
}
