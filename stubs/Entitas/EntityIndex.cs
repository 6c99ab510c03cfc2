// Stand-in for Entitas' entity indexes (the library is not rebuilt; see README): entities looked up by a component value.
using System;
using System.Collections.Generic;

namespace Entitas
{
    /// <summary>
    /// Has only name. Entitas' IEntityIndex also declares Activate and Deactivate, where Deactivate
    /// unsubscribes from the group and calls clear. Nothing in this stub ever calls clear.
    /// </summary>
    public interface IEntityIndex
    {
        string name { get; }
    }

    public abstract class AbstractEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity
    {
        protected readonly string _name;
        protected readonly IGroup<TEntity> _group;
        protected readonly Func<TEntity, IComponent, TKey> _getKey;
        protected readonly Func<TEntity, IComponent, TKey[]> _getKeys;
        protected readonly bool _isSingleKey;

        protected AbstractEntityIndex(string _name, IGroup<TEntity> _group, Func<TEntity, IComponent, TKey> _getKey)
        {
            this._name = _name;
            this._group = _group;
            this._getKey = _getKey;
            _isSingleKey = true;
        }

        protected AbstractEntityIndex(string _name, IGroup<TEntity> _group, Func<TEntity, IComponent, TKey[]> _getKeys)
        {
            this._name = _name;
            this._group = _group;
            this._getKeys = _getKeys;
            _isSingleKey = false;
        }

        public string name { get { return _name; } }

        public virtual void Activate()
        {
            _group.OnEntityAdded += onEntityAdded;
            _group.OnEntityRemoved += onEntityRemoved;
        }

        protected void indexEntities(IGroup<TEntity> _entities)
        {
            foreach (var entity in _entities)
            {
                forEachKey(entity, null, k => addEntity(k, entity));
            }
        }

        void forEachKey(TEntity _entity, IComponent _component, Action<TKey> _action)
        {
            if (_isSingleKey)
            {
                _action(_getKey(_entity, _component));
            }
            else
            {
                foreach (var key in _getKeys(_entity, _component))
                {
                    _action(key);
                }
            }
        }

        void onEntityAdded(IGroup<TEntity> _group, TEntity _entity, int _index, IComponent _component)
        {
            forEachKey(_entity, _component, k => addEntity(k, _entity));
        }

        void onEntityRemoved(IGroup<TEntity> _group, TEntity _entity, int _index, IComponent _component)
        {
            forEachKey(_entity, _component, k => removeEntity(k, _entity));
        }

        protected abstract void addEntity(TKey _key, TEntity _entity);
        protected abstract void removeEntity(TKey _key, TEntity _entity);
        protected abstract void clear();

        public override string ToString()
        {
            return _name;
        }
    }

    public class PrimaryEntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, TEntity> _m_index;

        public PrimaryEntityIndex(string _name, IGroup<TEntity> _group, Func<TEntity, IComponent, TKey> _getKey) : base(_name, _group, _getKey)
        {
            _m_index = new Dictionary<TKey, TEntity>();
            Activate();
        }

        public PrimaryEntityIndex(string _name, IGroup<TEntity> _group, Func<TEntity, IComponent, TKey[]> _getKeys) : base(_name, _group, _getKeys)
        {
            _m_index = new Dictionary<TKey, TEntity>();
            Activate();
        }

        public override void Activate()
        {
            base.Activate();
            indexEntities(_group);
        }

        public TEntity GetEntity(TKey _key)
        {
            TEntity entity;
            _m_index.TryGetValue(_key, out entity);
            return entity;
        }

        protected override void clear()
        {
            foreach (var entity in _m_index.Values)
            {
                entity.Release(this);
            }
            _m_index.Clear();
        }

        /// <summary>
        /// Always retains. Entitas skips the retain when the entity's SafeAERC already lists this
        /// index as an owner.
        /// </summary>
        protected override void addEntity(TKey _key, TEntity _entity)
        {
            if (_m_index.ContainsKey(_key))
            {
                throw new EntitasException("Entity for key '" + _key + "' already exists!", "Only one entity for a primary key is allowed.");
            }
            _m_index.Add(_key, _entity);
            _entity.Retain(this);
        }

        /// <summary>
        /// Leaves a key alone when it maps to a different entity. Entitas removes the key without
        /// comparing entities.
        /// </summary>
        protected override void removeEntity(TKey _key, TEntity _entity)
        {
            TEntity stored;
            if (_m_index.TryGetValue(_key, out stored) && ReferenceEquals(stored, _entity))
            {
                _m_index.Remove(_key);
                _entity.Release(this);
            }
        }

        public override string ToString()
        {
            return "PrimaryEntityIndex(" + name + ")";
        }
    }

    public class EntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, HashSet<TEntity>> _m_index;
        readonly Dictionary<TEntity, int> _m_keyCount = new Dictionary<TEntity, int>(ReferenceEqualityComparer.Instance);

        public EntityIndex(string _name, IGroup<TEntity> _group, Func<TEntity, IComponent, TKey> _getKey) : base(_name, _group, _getKey)
        {
            _m_index = new Dictionary<TKey, HashSet<TEntity>>();
            Activate();
        }

        public EntityIndex(string _name, IGroup<TEntity> _group, Func<TEntity, IComponent, TKey[]> _getKeys) : base(_name, _group, _getKeys)
        {
            _m_index = new Dictionary<TKey, HashSet<TEntity>>();
            Activate();
        }

        public override void Activate()
        {
            base.Activate();
            indexEntities(_group);
        }

        public HashSet<TEntity> GetEntities(TKey _key)
        {
            HashSet<TEntity> entities;
            if (!_m_index.TryGetValue(_key, out entities))
            {
                entities = new HashSet<TEntity>(ReferenceEqualityComparer.Instance);
                _m_index.Add(_key, entities);
            }
            return entities;
        }

        protected override void clear()
        {
            foreach (var entity in _m_keyCount.Keys)
            {
                entity.Release(this);
            }
            _m_keyCount.Clear();
            _m_index.Clear();
        }

        /// <summary>
        /// Retains once per entity and releases only when its last key is removed, counted in
        /// _m_keyCount. Under SafeAERC, Entitas instead releases as soon as any one key is removed,
        /// even if other keys remain.
        /// </summary>
        protected override void addEntity(TKey _key, TEntity _entity)
        {
            if (!GetEntities(_key).Add(_entity))
            {
                return;
            }
            int n;
            _m_keyCount.TryGetValue(_entity, out n);
            if (n == 0)
            {
                _entity.Retain(this);
            }
            _m_keyCount[_entity] = n + 1;
        }

        protected override void removeEntity(TKey _key, TEntity _entity)
        {
            if (!GetEntities(_key).Remove(_entity))
            {
                return;
            }
            int n = _m_keyCount[_entity] - 1;
            if (n == 0)
            {
                _m_keyCount.Remove(_entity);
                _entity.Release(this);
            }
            else
            {
                _m_keyCount[_entity] = n;
            }
        }

        public override string ToString()
        {
            return "EntityIndex(" + name + ")";
        }
    }
}
