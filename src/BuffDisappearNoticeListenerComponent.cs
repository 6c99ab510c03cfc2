/*
 * Holds the listeners that BuffDisappearNoticeEventSystem calls for this entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class BuffDisappearNoticeListenerComponent : IComponent
{
    public List<IBuffDisappearNoticeListener> value;
}
