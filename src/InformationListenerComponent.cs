/*
 * Holds the IInformationListener list that InformationEventSystem copies and notifies on each add.
 */
using System.Collections.Generic;
using Entitas;

[Logic]
public sealed class InformationListenerComponent : IComponent
{
    public List<IInformationListener> value;
}
