/*
 * Holds the IHeroSkillStateListener list that HeroSkillStateEventSystem copies and notifies on
 * each add.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class HeroSkillStateListenerComponent : IComponent
{
    public List<IHeroSkillStateListener> value;
}
