/*
 * Holds the IAngerSkillChgListener instances attached to one logic entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class AngerSkillChgListenerComponent : IComponent
{
    public List<IAngerSkillChgListener> value;
}
