/*
 * Listeners AddHeroStatusEventSystem calls when any entity gains a hero status.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class AddHeroStatusListenerComponent : IComponent
{
    public List<IAddHeroStatusListener> value;
}
