/*
 * Listeners ActorHierarchyEventSystem calls with any entity's hero id and layer.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ActorHierarchyListenerComponent : IComponent
{
    public List<IActorHierarchyListener> value;
}
