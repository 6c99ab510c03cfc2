/*
 * Listener objects that ValocityEventSystem calls on their own entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ValocityListenerComponent : IComponent
{
    public List<IValocityListener> value;
}
