/*
 * Holds the listeners that BuffManageEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class BuffManageListenerComponent : IComponent
{
    public List<IBuffManageListener> value;
}
