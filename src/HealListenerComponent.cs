/*
 * Holds the IHealListener list that HealEventSystem copies and notifies for each added Heal.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class HealListenerComponent : IComponent
{
    public List<IHealListener> value;
}
