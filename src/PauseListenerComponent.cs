/*
 * Meta-context component holding the IPauseListener objects that PauseEventSystem calls.
 */
using System.Collections.Generic;
using Entitas;

[Meta]
public sealed class PauseListenerComponent : IComponent
{
    public List<IPauseListener> value;
}
