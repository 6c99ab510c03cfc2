/*
 * Listeners called by ActorStateEventSystem only for this entity's own state.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ActorStateListenerComponent : IComponent
{
    public List<IActorStateListener> value;
}
