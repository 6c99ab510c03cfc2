/*
 * Holds the listeners that CityWallRemovedEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class CityWallRemovedListenerComponent : IComponent
{
    public List<ICityWallRemovedListener> value;
}
