/*
 * Holds the listeners that DodgeNoticeEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class DodgeNoticeListenerComponent : IComponent
{
    public List<IDodgeNoticeListener> value;
}
