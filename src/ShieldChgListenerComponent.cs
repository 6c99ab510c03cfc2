/*
 * Listener objects that ShieldChgEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ShieldChgListenerComponent : IComponent
{
    public List<IShieldChgListener> value;
}
