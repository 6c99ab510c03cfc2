/*
 * Holds the listeners that DotChgEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class DotChgListenerComponent : IComponent
{
    public List<IDotChgListener> value;
}
