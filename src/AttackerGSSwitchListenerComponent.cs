/*
 * Holds the listeners that AttackerGSSwitchEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class AttackerGSSwitchListenerComponent : IComponent
{
    public List<IAttackerGSSwitchListener> value;
}
