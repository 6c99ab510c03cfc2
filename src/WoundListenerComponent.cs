/*
 * Holds an entity's wound listeners, and WoundEventSystem calls each one for every newly added
 * Wound.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class WoundListenerComponent : IComponent
{
    public List<IWoundListener> value;
}
