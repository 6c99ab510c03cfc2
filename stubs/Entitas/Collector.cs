// Stand-in for Entitas' collector (the library is not rebuilt; see README): gathers the entities that groups add or remove.
using System.Collections.Generic;

namespace Entitas
{
    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> _matcher, GroupEvent _groupEvent)
        {
            matcher = _matcher;
            groupEvent = _groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> _matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(_matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> _matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(_matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> _matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(_matcher, GroupEvent.AddedOrRemoved);
        }
    }

    public static class CollectorContextExtension
    {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> _context, IMatcher<TEntity> _matcher) where TEntity : class, IEntity
        {
            return _context.CreateCollector(new TriggerOnEvent<TEntity>(_matcher, GroupEvent.Added));
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> _context, params TriggerOnEvent<TEntity>[] _triggers) where TEntity : class, IEntity
        {
            var groups = new IGroup<TEntity>[_triggers.Length];
            var groupEvents = new GroupEvent[_triggers.Length];
            for (int i = 0; i < _triggers.Length; i++)
            {
                groups[i] = _context.GetGroup(_triggers[i].matcher);
                groupEvents[i] = _triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }

    /// <summary>
    /// Entitas's ICollector also declares Activate and GetCollectedEntities. Here only Collector
    /// has Activate, and the interface has neither.
    /// </summary>
    public interface ICollector
    {
        int count { get; }
        void Deactivate();
        void ClearCollectedEntities();
    }

    public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity
    {
        HashSet<TEntity> collectedEntities { get; }
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity
    {
        readonly HashSet<TEntity> _m_collectedEntities = new HashSet<TEntity>(ReferenceEqualityComparer.Instance);
        readonly IGroup<TEntity>[] _m_groups;
        readonly GroupEvent[] _m_groupEvents;
        readonly GroupChanged<TEntity> _m_addEntityCache;

        public Collector(IGroup<TEntity> _group, GroupEvent _groupEvent) : this(new[] { _group }, new[] { _groupEvent })
        {
        }

        public Collector(IGroup<TEntity>[] _groups, GroupEvent[] _groupEvents)
        {
            if (_groups.Length != _groupEvents.Length)
            {
                throw new EntitasException("Unbalanced count with groups (" + _groups.Length + ") and group events (" + _groupEvents.Length + ").",
                    "Group and group events count must be equal.");
            }
            _m_groups = _groups;
            _m_groupEvents = _groupEvents;
            _m_addEntityCache = addEntity;
            Activate();
        }

        public HashSet<TEntity> collectedEntities { get { return _m_collectedEntities; } }
        public int count { get { return _m_collectedEntities.Count; } }

        public void Activate()
        {
            for (int i = 0; i < _m_groups.Length; i++)
            {
                var group = _m_groups[i];
                var groupEvent = _m_groupEvents[i];
                if (groupEvent == GroupEvent.Added || groupEvent == GroupEvent.AddedOrRemoved)
                {
                    group.OnEntityAdded -= _m_addEntityCache;
                    group.OnEntityAdded += _m_addEntityCache;
                }
                if (groupEvent == GroupEvent.Removed || groupEvent == GroupEvent.AddedOrRemoved)
                {
                    group.OnEntityRemoved -= _m_addEntityCache;
                    group.OnEntityRemoved += _m_addEntityCache;
                }
            }
        }

        public void Deactivate()
        {
            foreach (var group in _m_groups)
            {
                group.OnEntityAdded -= _m_addEntityCache;
                group.OnEntityRemoved -= _m_addEntityCache;
            }
            ClearCollectedEntities();
        }

        public void ClearCollectedEntities()
        {
            foreach (var entity in _m_collectedEntities)
            {
                entity.Release(this);
            }
            _m_collectedEntities.Clear();
        }

        void addEntity(IGroup<TEntity> _group, TEntity _entity, int _index, IComponent _component)
        {
            if (_m_collectedEntities.Add(_entity))
            {
                _entity.Retain(this);
            }
        }

        public override string ToString()
        {
            return "Collector(" + string.Join(", ", (object[])_m_groups) + ")";
        }
    }
}
