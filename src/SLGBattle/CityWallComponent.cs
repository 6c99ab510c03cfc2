/*
 * Unique logic flag saying whether a city wall actor exists. Removing it raises an event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    [Unique]
    [Event(false, EventType.Removed)]
    public class CityWallComponent : IComponent
    {
        public bool HasCityWallActor;
    }
}
