/*
 * Listener objects that SoundManageEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class SoundManageListenerComponent : IComponent
{
    public List<ISoundManageListener> value;
}
