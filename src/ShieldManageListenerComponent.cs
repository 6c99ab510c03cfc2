/*
 * Listener objects that ShieldManageEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ShieldManageListenerComponent : IComponent
{
    public List<IShieldManageListener> value;
}
