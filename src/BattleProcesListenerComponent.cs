/*
 * Holds the listeners that BattleProcesEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class BattleProcesListenerComponent : IComponent
{
    public List<IBattleProcesListener> value;
}
