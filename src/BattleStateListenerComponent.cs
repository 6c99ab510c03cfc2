/*
 * Holds the listeners that BattleStateEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class BattleStateListenerComponent : IComponent
{
    public List<IBattleStateListener> value;
}
