// Stand-in for Entitas' code generation attributes (the library is not rebuilt; see README): markers read by the generator, no behaviour.
using System;

namespace Entitas.CodeGeneration.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public readonly string contextName;

        public ContextAttribute(string _contextName)
        {
            contextName = _contextName;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UniqueAttribute : Attribute
    {
    }

    public enum EventType
    {
        Added,
        Removed
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EventAttribute : Attribute
    {
        public readonly bool bindToEntity;
        public readonly EventType eventType;
        public readonly int priority;

        public EventAttribute(bool _bindToEntity, EventType _eventType = EventType.Added, int _priority = 0)
        {
            bindToEntity = _bindToEntity;
            eventType = _eventType;
            priority = _priority;
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class PrimaryEntityIndexAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class EntityIndexAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class PostConstructorAttribute : Attribute
    {
    }
}
