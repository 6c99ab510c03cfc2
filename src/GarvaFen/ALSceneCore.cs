/*
 * Keeps one current scene per module in a dictionary behind a singleton that is made on first
 * read. setCurScene quits the module's previous scene before storing the new one. quitCurScene
 * only calls quitScene on the current scene and leaves the entry in place. clearCurScene removes
 * the entry only while the given scene is still current, so an older scene cannot unset a newer
 * one.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// The current main scene of each module.
    /// </summary>
    public class ALSceneCore
    {
        private static ALSceneCore _g_instance;

        public static ALSceneCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALSceneCore();
                }
                return _g_instance;
            }
        }

        private Dictionary<ALGameModule, _AALBasicScene> _m_dicCurScene = new Dictionary<ALGameModule, _AALBasicScene>();

        public _AALBasicScene getCurScene(ALGameModule _module)
        {
            _AALBasicScene scene;
            // TryGetValue leaves scene null when the module has no entry, so callers get null
            // rather than an exception.
            _m_dicCurScene.TryGetValue(_module, out scene);
            return scene;
        }

        public void quitCurScene(ALGameModule _module)
        {
            _AALBasicScene scene = getCurScene(_module);
            if (null != scene)
            {
                scene.quitScene();
            }
        }

        /// <summary>Quits the module's current scene (if another) and makes _scene current.</summary>
        internal void setCurScene(_AALBasicScene _scene)
        {
            _AALBasicScene cur = getCurScene(_scene.module);
            // Checking cur != _scene stops a scene that is set as current again from quitting
            // itself.
            if (null != cur && cur != _scene)
            {
                cur.quitScene();
            }
            _m_dicCurScene[_scene.module] = _scene;
        }

        internal void clearCurScene(_AALBasicScene _scene)
        {
            // A scene that has already been replaced leaves the newer entry untouched.
            if (getCurScene(_scene.module) == _scene)
            {
                _m_dicCurScene.Remove(_scene.module);
            }
        }
    }
}
