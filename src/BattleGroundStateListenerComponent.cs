/*
 * Holds the listeners that BattleGroundStateEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class BattleGroundStateListenerComponent : IComponent
{
    public List<IBattleGroundStateListener> value;
}
