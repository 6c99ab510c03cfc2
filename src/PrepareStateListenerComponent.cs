/*
 * Logic-context component listing the IPrepareStateListener objects that PrepareStateEventSystem
 * calls.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class PrepareStateListenerComponent : IComponent
{
    public List<IPrepareStateListener> value;
}
