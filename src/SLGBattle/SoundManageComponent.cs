/*
 * Unique event-raising singleton holding a list of integer sound ids in PlaySoundID.
 */
using Entitas;
using JetBrains.Annotations;
using System.Collections.Generic;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Event(false)]
    [Unique]
    [LogicAttribute]
    public class SoundManageComponent : IComponent
    {
        public List<int> PlaySoundID;
    }
}
