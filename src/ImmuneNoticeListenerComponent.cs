/*
 * Holds the IImmuneNoticeListener list that ImmuneNoticeEventSystem copies and notifies on each
 * add.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class ImmuneNoticeListenerComponent : IComponent
{
    public List<IImmuneNoticeListener> value;
}
