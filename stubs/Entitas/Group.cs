// Stand-in for Entitas' group (the library is not rebuilt; see README): the entities a matcher accepts, kept current as components change.
using System.Collections;
using System.Collections.Generic;

namespace Entitas
{
    public delegate void GroupChanged<TEntity>(IGroup<TEntity> _group, TEntity _entity, int _index, IComponent _component) where TEntity : class, IEntity;
    public delegate void GroupUpdated<TEntity>(IGroup<TEntity> _group, TEntity _entity, int _index, IComponent _previousComponent, IComponent _newComponent) where TEntity : class, IEntity;

    public enum GroupEvent : byte
    {
        Added,
        Removed,
        AddedOrRemoved
    }

    public interface IGroup
    {
        int count { get; }
    }

    /// <summary>
    /// Lacks the matcher property, OnEntityUpdated and the array-returning GetEntities() that
    /// Entitas' IGroup&lt;TEntity&gt; declares. Here the last two exist only on
    /// Group&lt;TEntity&gt;, and the matcher is not exposed at all.
    /// </summary>
    public interface IGroup<TEntity> : IGroup, IEnumerable<TEntity> where TEntity : class, IEntity
    {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        void HandleEntitySilently(TEntity _entity);
        GroupChanged<TEntity> HandleEntity(TEntity _entity);
        void UpdateEntity(TEntity _entity, int _index, IComponent _previousComponent, IComponent _newComponent);
        List<TEntity> GetEntities(List<TEntity> _buffer);
        TEntity GetSingleEntity();
    }

    /// <summary>
    /// Has no public GetEnumerator and no RemoveAllEventHandlers, unlike Entitas' Group. A foreach
    /// therefore goes through the explicit IEnumerable&lt;TEntity&gt; implementation.
    /// </summary>
    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;
        public event GroupUpdated<TEntity> OnEntityUpdated;

        readonly IMatcher<TEntity> _m_matcher;
        readonly HashSet<TEntity> _m_entities = new HashSet<TEntity>(ReferenceEqualityComparer.Instance);
        TEntity[] _m_entitiesCache;
        TEntity _m_singleEntityCache;

        public Group(IMatcher<TEntity> _matcher)
        {
            _m_matcher = _matcher;
        }

        public int count { get { return _m_entities.Count; } }

        public void HandleEntitySilently(TEntity _entity)
        {
            if (_m_matcher.Matches(_entity))
            {
                addEntitySilently(_entity);
            }
            else
            {
                removeEntitySilently(_entity);
            }
        }

        public GroupChanged<TEntity> HandleEntity(TEntity _entity)
        {
            if (_m_matcher.Matches(_entity))
            {
                return addEntitySilently(_entity) ? OnEntityAdded : null;
            }
            return removeEntitySilently(_entity) ? OnEntityRemoved : null;
        }

        public void UpdateEntity(TEntity _entity, int _index, IComponent _previousComponent, IComponent _newComponent)
        {
            if (_m_entities.Contains(_entity))
            {
                if (OnEntityRemoved != null)
                {
                    OnEntityRemoved(this, _entity, _index, _previousComponent);
                }
                if (OnEntityAdded != null)
                {
                    OnEntityAdded(this, _entity, _index, _newComponent);
                }
                if (OnEntityUpdated != null)
                {
                    OnEntityUpdated(this, _entity, _index, _previousComponent, _newComponent);
                }
            }
        }

        bool addEntitySilently(TEntity _entity)
        {
            if (_entity.isEnabled && _m_entities.Add(_entity))
            {
                _m_entitiesCache = null;
                _m_singleEntityCache = null;
                _entity.Retain(this);
                return true;
            }
            return false;
        }

        bool removeEntitySilently(TEntity _entity)
        {
            if (_m_entities.Remove(_entity))
            {
                _m_entitiesCache = null;
                _m_singleEntityCache = null;
                _entity.Release(this);
                return true;
            }
            return false;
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

        public List<TEntity> GetEntities(List<TEntity> _buffer)
        {
            _buffer.Clear();
            _buffer.AddRange(_m_entities);
            return _buffer;
        }

        public TEntity GetSingleEntity()
        {
            if (_m_singleEntityCache == null)
            {
                var c = _m_entities.Count;
                if (c == 1)
                {
                    using (var e = _m_entities.GetEnumerator())
                    {
                        e.MoveNext();
                        _m_singleEntityCache = e.Current;
                    }
                }
                else if (c != 0)
                {
                    throw new EntitasException("Cannot get the single entity from " + this + "!\nGroup contains " + c + " entities:",
                        string.Join("\n", GetEntities()));
                }
            }
            return _m_singleEntityCache;
        }

        IEnumerator<TEntity> IEnumerable<TEntity>.GetEnumerator()
        {
            return _m_entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _m_entities.GetEnumerator();
        }

        public override string ToString()
        {
            return "Group(" + _m_matcher + ")";
        }
    }
}
