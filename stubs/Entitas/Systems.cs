// Stand-in for Entitas' systems (the library is not rebuilt; see README): system interfaces, reactive systems and the ordered system list.
using System.Collections.Generic;

namespace Entitas
{
    public interface ISystem
    {
    }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    /// <summary>
    /// Only Deactivate is declared here. Entitas' IReactiveSystem also has Activate and Clear, so a
    /// collector cannot be switched back on or emptied through this stub.
    /// </summary>
    public interface IReactiveSystem : IExecuteSystem
    {
        void Deactivate();
    }

    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity
    {
        readonly ICollector<TEntity> _m_collector;
        readonly List<TEntity> _m_buffer = new List<TEntity>();
        string _m_toStringCache;

        protected ReactiveSystem(IContext<TEntity> _context)
        {
            _m_collector = GetTrigger(_context);
        }

        protected ReactiveSystem(ICollector<TEntity> _collector)
        {
            _m_collector = _collector;
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> _context);
        protected abstract bool Filter(TEntity _entity);
        protected abstract void Execute(List<TEntity> _entities);

        public void Deactivate()
        {
            _m_collector.Deactivate();
        }

        public void Execute()
        {
            if (_m_collector.count == 0)
            {
                return;
            }
            foreach (var e in _m_collector.collectedEntities)
            {
                if (Filter(e))
                {
                    e.Retain(this);
                    _m_buffer.Add(e);
                }
            }
            _m_collector.ClearCollectedEntities();
            if (_m_buffer.Count == 0)
            {
                return;
            }
            try
            {
                Execute(_m_buffer);
            }
            finally
            {
                foreach (var e in _m_buffer)
                {
                    e.Release(this);
                }
                _m_buffer.Clear();
            }
        }

        public override string ToString()
        {
            return _m_toStringCache ?? (_m_toStringCache = "ReactiveSystem(" + GetType().Name + ")");
        }
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        protected readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        protected readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        protected readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        protected readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem _system)
        {
            var initialize = _system as IInitializeSystem;
            if (initialize != null)
            {
                _initializeSystems.Add(initialize);
            }
            var execute = _system as IExecuteSystem;
            if (execute != null)
            {
                _executeSystems.Add(execute);
            }
            var cleanup = _system as ICleanupSystem;
            if (cleanup != null)
            {
                _cleanupSystems.Add(cleanup);
            }
            var tearDown = _system as ITearDownSystem;
            if (tearDown != null)
            {
                _tearDownSystems.Add(tearDown);
            }
            return this;
        }

        public virtual void Initialize()
        {
            for (int i = 0; i < _initializeSystems.Count; i++)
            {
                _initializeSystems[i].Initialize();
            }
        }

        public virtual void Execute()
        {
            for (int i = 0; i < _executeSystems.Count; i++)
            {
                _executeSystems[i].Execute();
            }
        }

        public virtual void Cleanup()
        {
            for (int i = 0; i < _cleanupSystems.Count; i++)
            {
                _cleanupSystems[i].Cleanup();
            }
        }

        public virtual void TearDown()
        {
            for (int i = 0; i < _tearDownSystems.Count; i++)
            {
                _tearDownSystems[i].TearDown();
            }
        }

        /// <summary>
        /// Entitas' Systems also offers ActivateReactiveSystems and ClearReactiveSystems alongside
        /// this method. This stub has only the deactivating walk, which recurses into nested
        /// Systems as Entitas does.
        /// </summary>
        public void DeactivateReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                var reactive = system as IReactiveSystem;
                if (reactive != null)
                {
                    reactive.Deactivate();
                }
                var nested = system as Systems;
                if (nested != null)
                {
                    nested.DeactivateReactiveSystems();
                }
            }
        }
    }
}
