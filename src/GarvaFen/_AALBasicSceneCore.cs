/*
 * Tracks one scene through enter, ready and quit with two flags, and keeps at most one pending
 * delegate chain each for enter and init. setSceneInited does nothing unless the scene is entered.
 * Quitting resets both flags and drops both chains, so delegates queued for a visit that ends
 * early never run. The _beforeEnter and _afterQuit hooks bracket the whole life: the first runs
 * before the entered flag is set, the second after _onQuitScene, and the main-scene subclass uses
 * them to set and clear the current scene.
 */
using System;

namespace GarvaFen
{
    /// <summary>
    /// A scene's life: enter runs _onEnterScene, the scene reports itself ready with setSceneInited
    /// (which runs _onSceneInited), and quit runs _onQuitScene. Delegates registered for enter or init
    /// run at once when that has already happened.
    /// </summary>
    public abstract class _AALBasicSceneCore
    {
        private ALGameModule _m_eModule;
        private bool _m_bIsEntered;
        private bool _m_bIsInited;
        /// <summary>
        /// Delegates registered before enter or init are combined into one chain with +=, so they
        /// run in the order they were registered.
        /// </summary>
        private Action _m_dEnterDelegate;
        private Action _m_dInitDelegate;

        protected _AALBasicSceneCore(ALGameModule _module)
        {
            _m_eModule = _module;
        }

        public ALGameModule module { get { return _m_eModule; } }
        public bool isEntered { get { return _m_bIsEntered; } }
        public bool isInited { get { return _m_bIsInited; } }

        protected abstract void _onEnterScene();
        protected abstract void _onQuitScene();
        protected abstract void _onSceneInited();

        public void enterScene()
        {
            if (_m_bIsEntered)
            {
                return;
            }
            _beforeEnter();
            _m_bIsEntered = true;
            _m_bIsInited = false;
            _onEnterScene();
            // The chain is taken after _onEnterScene, so it sees that hook's work, and it is
            // cleared before it runs. A delegate registered while the chain runs sees isEntered
            // true and runs at once.
            Action enter = _m_dEnterDelegate;
            _m_dEnterDelegate = null;
            if (null != enter && _m_bIsEntered)
            {
                enter();
            }
        }

        public void quitScene()
        {
            if (!_m_bIsEntered)
            {
                return;
            }
            _m_bIsEntered = false;
            _m_bIsInited = false;
            _m_dEnterDelegate = null;
            _m_dInitDelegate = null;
            _onQuitScene();
            _afterQuit();
        }

        public virtual void setSceneInited()
        {
            if (!_m_bIsEntered)
            {
                return;
            }
            // The flag is set before _onSceneInited, so an init delegate registered inside that
            // hook runs at once.
            _m_bIsInited = true;
            _onSceneInited();
            Action init = _m_dInitDelegate;
            _m_dInitDelegate = null;
            if (null != init)
            {
                init();
            }
        }

        public void regEnterDelegate(Action _delegate)
        {
            if (null == _delegate)
            {
                return;
            }
            if (_m_bIsEntered)
            {
                _delegate();
                return;
            }
            _m_dEnterDelegate += _delegate;
        }

        public void regInitDelegate(Action _delegate)
        {
            if (null == _delegate)
            {
                return;
            }
            if (_m_bIsInited)
            {
                _delegate();
                return;
            }
            _m_dInitDelegate += _delegate;
        }

        protected virtual void _beforeEnter()
        {
        }

        protected virtual void _afterQuit()
        {
        }
    }
}
