/*
 * Listeners ActorHpEventSystem calls with any logic entity's new Hp.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ActorHpListenerComponent : IComponent
{
    public List<IActorHpListener> value;
}
