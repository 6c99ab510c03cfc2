// Stand-in for Entitas' context (the library is not rebuilt; see README): creates, reuses and destroys entities, keeps groups and entity indexes.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string _name, string[] _componentNames, Type[] _componentTypes)
        {
            name = _name;
            componentNames = _componentNames;
            componentTypes = _componentTypes;
        }
    }

    public delegate void ContextEntityChanged(IContext _context, IEntity _entity);
    public delegate void ContextGroupChanged(IContext _context, IGroup _group);

    public interface IContext
    {
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity
    {
        IGroup<TEntity> GetGroup(IMatcher<TEntity> _matcher);
    }

    public interface IContexts
    {
        IContext[] allContexts { get; }
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : class, IEntity, new()
    {
        public event ContextEntityChanged OnEntityCreated;
        public event ContextEntityChanged OnEntityWillBeDestroyed;
        public event ContextEntityChanged OnEntityDestroyed;
        public event ContextGroupChanged OnGroupCreated;

        readonly int _m_totalComponents;
        readonly Stack<IComponent>[] _m_componentPools;
        readonly ContextInfo _m_contextInfo;
        readonly Func<IEntity, IAERC> _m_aercFactory;
        readonly HashSet<TEntity> _m_entities = new HashSet<TEntity>(ReferenceEqualityComparer.Instance);
        readonly Stack<TEntity> _m_reusableEntities = new Stack<TEntity>();
        readonly HashSet<TEntity> _m_retainedEntities = new HashSet<TEntity>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<IMatcher<TEntity>, IGroup<TEntity>> _m_groups = new Dictionary<IMatcher<TEntity>, IGroup<TEntity>>();
        readonly List<IGroup<TEntity>>[] _m_groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _m_entityIndices = new Dictionary<string, IEntityIndex>();
        readonly int _m_startCreationIndex;
        int _m_creationIndex;
        TEntity[] _m_entitiesCache;
        readonly EntityComponentChanged _m_cachedEntityChanged;
        readonly EntityComponentReplaced _m_cachedComponentReplaced;
        readonly EntityEvent _m_cachedEntityReleased;
        readonly EntityEvent _m_cachedDestroyEntity;

        public Context(int _totalComponents) : this(_totalComponents, 0, null, null)
        {
        }

        public Context(int _totalComponents, int _startCreationIndex, ContextInfo _contextInfo, Func<IEntity, IAERC> _aercFactory)
        {
            _m_totalComponents = _totalComponents;
            _m_startCreationIndex = _startCreationIndex;
            _m_creationIndex = _startCreationIndex;
            if (_contextInfo != null)
            {
                if (_contextInfo.componentNames.Length != _totalComponents)
                {
                    // Every check in this context throws the base EntitasException. Entitas throws
                    // a dedicated EntitasException subclass for each of these errors, so a catch
                    // written for such a subclass does not fire with this stub.
                    throw new EntitasException("Invalid ContextInfo for '" + _contextInfo.name + "'!",
                        "Expected " + _totalComponents + " componentName(s) but got " + _contextInfo.componentNames.Length + ".");
                }
                _m_contextInfo = _contextInfo;
            }
            else
            {
                var names = new string[_totalComponents];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = "Index " + i;
                }
                _m_contextInfo = new ContextInfo("Unnamed Context", names, null);
            }
            _m_aercFactory = _aercFactory ?? (e => new SafeAERC(e));
            _m_componentPools = new Stack<IComponent>[_totalComponents];
            _m_groupsForIndex = new List<IGroup<TEntity>>[_totalComponents];
            _m_cachedEntityChanged = updateGroupsComponentAddedOrRemoved;
            _m_cachedComponentReplaced = updateGroupsComponentReplaced;
            _m_cachedEntityReleased = onEntityReleased;
            _m_cachedDestroyEntity = onDestroyEntity;
        }

        public TEntity CreateEntity()
        {
            TEntity entity;
            if (_m_reusableEntities.Count > 0)
            {
                entity = _m_reusableEntities.Pop();
                entity.Reactivate(_m_creationIndex++);
            }
            else
            {
                entity = new TEntity();
                entity.Initialize(_m_creationIndex++, _m_totalComponents, _m_componentPools, _m_contextInfo, _m_aercFactory(entity));
            }
            _m_entities.Add(entity);
            entity.Retain(this);
            _m_entitiesCache = null;
            entity.OnComponentAdded += _m_cachedEntityChanged;
            entity.OnComponentRemoved += _m_cachedEntityChanged;
            entity.OnComponentReplaced += _m_cachedComponentReplaced;
            entity.OnEntityReleased += _m_cachedEntityReleased;
            entity.OnDestroyEntity += _m_cachedDestroyEntity;
            if (OnEntityCreated != null)
            {
                OnEntityCreated(this, entity);
            }
            return entity;
        }

        public void DestroyAllEntities()
        {
            foreach (var entity in GetEntities())
            {
                entity.Destroy();
            }
            _m_entities.Clear();
            if (_m_retainedEntities.Count != 0)
            {
                throw new EntitasException("'" + this + "' detected retained entities although all entities got destroyed!",
                    "Did you release all entities? Try calling systems.DeactivateReactiveSystems() before calling context.DestroyAllEntities() to avoid memory leaks.");
            }
        }

        public TEntity[] GetEntities()
        {
            if (_m_entitiesCache == null)
            {
                _m_entitiesCache = new TEntity[_m_entities.Count];
                _m_entities.CopyTo(_m_entitiesCache);
            }
            return _m_entitiesCache;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> _matcher)
        {
            IGroup<TEntity> group;
            if (!_m_groups.TryGetValue(_matcher, out group))
            {
                group = new Group<TEntity>(_matcher);
                foreach (var entity in GetEntities())
                {
                    group.HandleEntitySilently(entity);
                }
                _m_groups.Add(_matcher, group);
                foreach (var index in _matcher.indices)
                {
                    if (_m_groupsForIndex[index] == null)
                    {
                        _m_groupsForIndex[index] = new List<IGroup<TEntity>>();
                    }
                    _m_groupsForIndex[index].Add(group);
                }
                if (OnGroupCreated != null)
                {
                    OnGroupCreated(this, group);
                }
            }
            return group;
        }

        public void AddEntityIndex(IEntityIndex _entityIndex)
        {
            if (_m_entityIndices.ContainsKey(_entityIndex.name))
            {
                throw new EntitasException("Cannot add EntityIndex '" + _entityIndex.name + "' to context '" + this + "'!",
                    "An EntityIndex with this name has already been added.");
            }
            _m_entityIndices.Add(_entityIndex.name, _entityIndex);
        }

        public IEntityIndex GetEntityIndex(string _name)
        {
            IEntityIndex entityIndex;
            if (!_m_entityIndices.TryGetValue(_name, out entityIndex))
            {
                throw new EntitasException("Cannot get EntityIndex '" + _name + "' from context '" + this + "'!",
                    "No EntityIndex with this name has been added.");
            }
            return entityIndex;
        }

        public void ResetCreationIndex()
        {
            _m_creationIndex = _m_startCreationIndex;
        }

        public void Reset()
        {
            DestroyAllEntities();
            ResetCreationIndex();
        }

        public override string ToString()
        {
            return _m_contextInfo.name;
        }

        void updateGroupsComponentAddedOrRemoved(IEntity _entity, int _index, IComponent _component)
        {
            var groups = _m_groupsForIndex[_index];
            if (groups == null)
            {
                return;
            }
            var tEntity = (TEntity)_entity;
            // This stub copies the group list and allocates a new event array on every component
            // change. Entitas walks the live list by index and reuses a pooled list for the
            // events.
            var snapshot = groups.ToArray();
            var events = new GroupChanged<TEntity>[snapshot.Length];
            for (int i = 0; i < snapshot.Length; i++)
            {
                events[i] = snapshot[i].HandleEntity(tEntity);
            }
            for (int i = 0; i < snapshot.Length; i++)
            {
                if (events[i] != null)
                {
                    events[i](snapshot[i], tEntity, _index, _component);
                }
            }
        }

        void updateGroupsComponentReplaced(IEntity _entity, int _index, IComponent _previousComponent, IComponent _newComponent)
        {
            var groups = _m_groupsForIndex[_index];
            if (groups == null)
            {
                return;
            }
            var tEntity = (TEntity)_entity;
            // Iterating a copy means a group created during these UpdateEntity calls is not
            // updated in this pass. Entitas loops over the live list and would reach it.
            foreach (var group in groups.ToArray())
            {
                group.UpdateEntity(tEntity, _index, _previousComponent, _newComponent);
            }
        }

        void onEntityReleased(IEntity _entity)
        {
            if (_entity.isEnabled)
            {
                throw new EntitasException("Cannot release " + _entity + "!", "The entity is still enabled.");
            }
            var tEntity = (TEntity)_entity;
            _entity.RemoveAllOnEntityReleasedHandlers();
            _m_retainedEntities.Remove(tEntity);
            _m_reusableEntities.Push(tEntity);
        }

        void onDestroyEntity(IEntity _entity)
        {
            var tEntity = (TEntity)_entity;
            if (!_m_entities.Remove(tEntity))
            {
                throw new EntitasException("'" + this + "' cannot destroy " + tEntity + "!", "This cannot happen!?!");
            }
            _m_entitiesCache = null;
            if (OnEntityWillBeDestroyed != null)
            {
                OnEntityWillBeDestroyed(this, tEntity);
            }
            tEntity.InternalDestroy();
            if (OnEntityDestroyed != null)
            {
                OnEntityDestroyed(this, tEntity);
            }
            if (tEntity.retainCount == 1)
            {
                tEntity.OnEntityReleased -= _m_cachedEntityReleased;
                _m_reusableEntities.Push(tEntity);
                tEntity.Release(this);
                tEntity.RemoveAllOnEntityReleasedHandlers();
            }
            else
            {
                _m_retainedEntities.Add(tEntity);
                tEntity.Release(this);
            }
        }
    }
}
