/*
 * Logic-context component listing the listeners told when its own entity completes a move.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class MoveCompleteListenerComponent : IComponent
{
    public List<IMoveCompleteListener> value;
}
