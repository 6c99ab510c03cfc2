/*
 * Meta-context component listing the IRecordListener objects that RecordEventSystem calls.
 */
using System.Collections.Generic;
using Entitas;

[Meta]
public sealed class RecordListenerComponent : IComponent
{
    public List<IRecordListener> value;
}
