/*
 * Holds the listeners that BuffAddNoticeEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class BuffAddNoticeListenerComponent : IComponent
{
    public List<IBuffAddNoticeListener> value;
}
