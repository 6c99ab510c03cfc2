/*
 * Listener objects that StatusDisappearEventSystem calls, kept on a logic-context entity.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class StatusDisappearListenerComponent : IComponent
{
    public List<IStatusDisappearListener> value;
}
