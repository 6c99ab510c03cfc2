/*
 * Listeners ActorSpEventSystem calls with any logic entity's new Sp.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ActorSpListenerComponent : IComponent
{
    public List<IActorSpListener> value;
}
