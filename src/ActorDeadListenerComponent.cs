/*
 * Listeners ActorDeadEventSystem calls whenever any logic entity becomes dead.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ActorDeadListenerComponent : IComponent
{
    public List<IActorDeadListener> value;
}
