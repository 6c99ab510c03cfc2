/*
 * Listener objects that SkipEventSystem calls, kept on a meta-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Meta]
public sealed class SkipListenerComponent : IComponent
{
    public List<ISkipListener> value;
}
