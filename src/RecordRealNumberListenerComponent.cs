/*
 * Logic-context component listing the IRecordRealNumberListener objects that
 * RecordRealNumberEventSystem calls.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class RecordRealNumberListenerComponent : IComponent
{
    public List<IRecordRealNumberListener> value;
}
