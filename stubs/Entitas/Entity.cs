// Stand-in for Entitas' entity (the library is not rebuilt; see README): components by index, pools, events, retain counts.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IComponent
    {
    }

    public delegate void EntityComponentChanged(IEntity _entity, int _index, IComponent _component);
    public delegate void EntityComponentReplaced(IEntity _entity, int _index, IComponent _previousComponent, IComponent _newComponent);
    public delegate void EntityEvent(IEntity _entity);

    /// <summary>
    /// Declares only lifecycle, query and event members. Entitas' IEntity also declares
    /// AddComponent, ReplaceComponent, RemoveComponent, GetComponent, GetComponentIndices and
    /// CreateComponent, so in this stub those calls need the Entity class.
    /// </summary>
    public interface IEntity : IAERC
    {
        event EntityComponentChanged OnComponentAdded;
        event EntityComponentChanged OnComponentRemoved;
        event EntityComponentReplaced OnComponentReplaced;
        event EntityEvent OnEntityReleased;
        event EntityEvent OnDestroyEntity;
        bool isEnabled { get; }
        void Initialize(int _creationIndex, int _totalComponents, Stack<IComponent>[] _componentPools, ContextInfo _contextInfo = null, IAERC _aerc = null);
        void Reactivate(int _creationIndex);
        bool HasComponents(int[] _indices);
        bool HasAnyComponent(int[] _indices);
        void Destroy();
        void InternalDestroy();
        void RemoveAllOnEntityReleasedHandlers();
    }

    /// <summary>
    /// Has no GetComponents() and no creationIndex, totalComponents, contextInfo, aerc or
    /// componentPools properties, all of which Entitas' Entity exposes.
    /// </summary>
    public class Entity : IEntity
    {
        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event EntityEvent OnEntityReleased;
        public event EntityEvent OnDestroyEntity;

        int _m_totalComponents;
        int _m_creationIndex;
        bool _m_isEnabled;
        IComponent[] _m_components;
        Stack<IComponent>[] _m_componentPools;
        ContextInfo _m_contextInfo;
        IAERC _m_aerc;
        int[] _m_componentIndicesCache;

        public bool isEnabled { get { return _m_isEnabled; } }
        public int retainCount { get { return _m_aerc.retainCount; } }

        public void Initialize(int _creationIndex, int _totalComponents, Stack<IComponent>[] _componentPools, ContextInfo _contextInfo = null, IAERC _aerc = null)
        {
            Reactivate(_creationIndex);
            _m_totalComponents = _totalComponents;
            _m_components = new IComponent[_totalComponents];
            _m_componentPools = _componentPools;
            _m_contextInfo = _contextInfo ?? createDefaultContextInfo();
            _m_aerc = _aerc ?? new SafeAERC(this);
        }

        ContextInfo createDefaultContextInfo()
        {
            var names = new string[_m_totalComponents];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = i.ToString();
            }
            return new ContextInfo("No Context", names, null);
        }

        public void Reactivate(int _creationIndex)
        {
            _m_creationIndex = _creationIndex;
            _m_isEnabled = true;
        }

        /// <summary>
        /// Falls back to the index as text when the names are null or too short. Entitas reads
        /// contextInfo.componentNames[index] directly, so a short array there throws instead.
        /// </summary>
        string componentName(int _index)
        {
            var names = _m_contextInfo.componentNames;
            return names != null && _index < names.Length ? names[_index] : _index.ToString();
        }

        public void AddComponent(int _index, IComponent _component)
        {
            if (!_m_isEnabled)
            {
                throw new EntitasException("Cannot add component '" + componentName(_index) + "' to " + this + "!", "The entity is not enabled.");
            }
            if (HasComponent(_index))
            {
                throw new EntitasException("Cannot add component '" + componentName(_index) + "' to " + this + "!",
                    "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            }
            _m_components[_index] = _component;
            _m_componentIndicesCache = null;
            if (OnComponentAdded != null)
            {
                OnComponentAdded(this, _index, _component);
            }
        }

        public void RemoveComponent(int _index)
        {
            if (!_m_isEnabled)
            {
                throw new EntitasException("Cannot remove component '" + componentName(_index) + "' from " + this + "!", "The entity is not enabled.");
            }
            if (!HasComponent(_index))
            {
                throw new EntitasException("Cannot remove component '" + componentName(_index) + "' from " + this + "!",
                    "You should check if an entity has the component before removing it.");
            }
            replaceComponent(_index, null);
        }

        public void ReplaceComponent(int _index, IComponent _component)
        {
            if (!_m_isEnabled)
            {
                throw new EntitasException("Cannot replace component '" + componentName(_index) + "' on " + this + "!", "The entity is not enabled.");
            }
            if (HasComponent(_index))
            {
                replaceComponent(_index, _component);
            }
            else if (_component != null)
            {
                AddComponent(_index, _component);
            }
        }

        void replaceComponent(int _index, IComponent _replacement)
        {
            var previous = _m_components[_index];
            if (_replacement != previous)
            {
                _m_components[_index] = _replacement;
                if (_replacement != null)
                {
                    if (OnComponentReplaced != null)
                    {
                        OnComponentReplaced(this, _index, previous, _replacement);
                    }
                }
                else
                {
                    _m_componentIndicesCache = null;
                    if (OnComponentRemoved != null)
                    {
                        OnComponentRemoved(this, _index, previous);
                    }
                }
                GetComponentPool(_index).Push(previous);
            }
            else if (OnComponentReplaced != null)
            {
                OnComponentReplaced(this, _index, previous, _replacement);
            }
        }

        public IComponent GetComponent(int _index)
        {
            if (!HasComponent(_index))
            {
                throw new EntitasException("Cannot get component '" + componentName(_index) + "' from " + this + "!",
                    "You should check if an entity has the component before getting it.");
            }
            return _m_components[_index];
        }

        public int[] GetComponentIndices()
        {
            if (_m_componentIndicesCache == null)
            {
                var list = new List<int>();
                for (int i = 0; i < _m_components.Length; i++)
                {
                    if (_m_components[i] != null)
                    {
                        list.Add(i);
                    }
                }
                _m_componentIndicesCache = list.ToArray();
            }
            return _m_componentIndicesCache;
        }

        public bool HasComponent(int _index)
        {
            return _m_components[_index] != null;
        }

        public bool HasComponents(int[] _indices)
        {
            foreach (var i in _indices)
            {
                if (_m_components[i] == null)
                {
                    return false;
                }
            }
            return true;
        }

        public bool HasAnyComponent(int[] _indices)
        {
            foreach (var i in _indices)
            {
                if (_m_components[i] != null)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveAllComponents()
        {
            for (int i = 0; i < _m_components.Length; i++)
            {
                if (_m_components[i] != null)
                {
                    replaceComponent(i, null);
                }
            }
        }

        public Stack<IComponent> GetComponentPool(int _index)
        {
            var pool = _m_componentPools[_index];
            if (pool == null)
            {
                pool = new Stack<IComponent>();
                _m_componentPools[_index] = pool;
            }
            return pool;
        }

        public IComponent CreateComponent(int _index, Type _type)
        {
            var pool = GetComponentPool(_index);
            return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(_type);
        }

        public T CreateComponent<T>(int _index) where T : new()
        {
            var pool = GetComponentPool(_index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Retain(object _owner)
        {
            _m_aerc.Retain(_owner);
        }

        public void Release(object _owner)
        {
            _m_aerc.Release(_owner);
            if (_m_aerc.retainCount == 0 && OnEntityReleased != null)
            {
                OnEntityReleased(this);
            }
        }

        public void Destroy()
        {
            if (!_m_isEnabled)
            {
                throw new EntitasException("Cannot destroy " + this + "!", "The entity is not enabled.");
            }
            if (OnDestroyEntity != null)
            {
                OnDestroyEntity(this);
            }
        }

        public void InternalDestroy()
        {
            _m_isEnabled = false;
            RemoveAllComponents();
            OnComponentAdded = null;
            OnComponentReplaced = null;
            OnComponentRemoved = null;
            OnDestroyEntity = null;
        }

        public void RemoveAllOnEntityReleasedHandlers()
        {
            OnEntityReleased = null;
        }

        /// <summary>
        /// Rebuilds the string on every call and labels components by the context's component
        /// names. Entitas' Entity caches the string and labels each component by its type name
        /// without the Component suffix, or by the component's own ToString.
        /// </summary>
        public override string ToString()
        {
            var indices = GetComponentIndices();
            var names = new string[indices.Length];
            for (int i = 0; i < indices.Length; i++)
            {
                names[i] = componentName(indices[i]);
            }
            return "Entity_" + _m_creationIndex + "(" + string.Join(", ", names) + ")";
        }
    }
}
