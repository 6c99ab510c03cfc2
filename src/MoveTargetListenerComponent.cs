/*
 * Logic-context component holding the IMoveTargetListener objects registered on an entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class MoveTargetListenerComponent : IComponent
{
    public List<IMoveTargetListener> value;
}
