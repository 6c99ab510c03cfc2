/*
 * Supplies Lua source bytes to XLua from one of two backends chosen at construction: plain files
 * under the project's luaScripts folder, or a single asset bundle. SlgLuaLoader.Init starts the
 * backend and registers itself as a coroutine that waits for the backend's Done flag. It then
 * reports success through the callback as true when Error is empty. The object converts implicitly
 * to LuaEnv.CustomLoader, so XLua calls Load_and_Verify for each required module.
 */
using System;
using UnityEngine;
using System.IO;

using GarvaFen;

using SLGGame;

using XLua;

namespace SLGGame.Lua
{
    #region SlgLuaLoader

    public class SlgLuaLoader : GarvaFen._IALCoroutineDealer
    {
        private ILuaLoader _loader;

        private System.Action<bool> _m_callback;

        /// <summary>
        /// isLuaLoadAB selects the asset bundle backend; otherwise files are read from disk.
        /// </summary>
        public SlgLuaLoader()
        {
            bool _useAB = ALSOGlobalSetting.Instance.isLuaLoadAB;
            if (_useAB)
                _loader = new LuaLoaderFromAB();
            else
                _loader = new LuaLoaderInEditor();
        }

        /// <summary>
        /// Polls once per frame until the backend finishes; the callback fires at most once and is
        /// then cleared. With a null loader it ends without calling back.
        /// </summary>
        public System.Collections.IEnumerator dealCoroutine()
        {
            if (_loader == null)
            {
                yield break;
            }
            while (!_loader.Done)
            {
                yield return null;
            }
            if (_m_callback != null)
            {
                _m_callback(string.IsNullOrEmpty(_loader.Error));
                _m_callback = null;
            }
        }

        /// <summary>
        /// Until the bundle backend's load callback has fired, Load_and_Verify returns null for
        /// every path.
        /// </summary>
        public void Init(Action<bool> _callback)
        {
            _m_callback = _callback;

            _loader.Init();
            
            ALCoroutineDealerMgr.instance.addCoroutine(this);
        }

        // XLua必须是public
        public byte[] Load_and_Verify(ref string filePath)
        {
            return _loader.Load(ref filePath);
        }

        public static implicit operator LuaEnv.CustomLoader(SlgLuaLoader _slgLuaLoader)
        {
            return new LuaEnv.CustomLoader(_slgLuaLoader.Load_and_Verify);
        }
    }
    #endregion

    #region LuaLoaderInEditor

    public class LuaLoaderInEditor : ILuaLoader
    {
        private string lua_basePath = Application.dataPath + "/luaScripts";

        public string error = string.Empty;

        public byte[] Load(ref string filePath)
        {
            try
            {
                // Example: a filePath of ui.main becomes the luaScripts folder plus ui/main.lua,
                // because dots become folder separators before the extension is added.
                string path1 = Path.Combine(lua_basePath, filePath);
                string path2 = path1.Replace('.', '/');
                string path = path2 + ".lua";
                if (!File.Exists(path))
                {
                    Debug.LogErrorFormat("{0} 不存在", path);
                    return null;
                }
                else
                {
                    return File.ReadAllBytes(path);
                }
            }
            catch
            {
                // An IO error yields null, just like a missing file.
                return null;
            }

        }

        public void Init()
        {
        }

        /// <summary>
        /// The disk backend needs no preparation, so dealCoroutine finishes on its first check.
        /// </summary>
        public bool Done
        {
            get { return true; }
        }

        public string Error
        {
            get { return error; }
        }
    }

    #endregion

    #region LuaLoaderFromAB

    public class LuaLoaderFromAB : ILuaLoader
    {
        /// <summary>
        /// luaABLoaded records success, while loadDone only records that the callback ran, so a
        /// failed load still ends the wait.
        /// </summary>
        bool luaABLoaded;
        bool loadDone;

        private GarvaFen.ALAssetBundleObj luaAssetBundleObj;

        private readonly string luaABPath = "refdata/luascripts.unity3d";

        string error = string.Empty;

        public LuaLoaderFromAB()
        {

        }

        /// <summary>
        /// Setting error on failure is what makes dealCoroutine report false.
        /// </summary>
        private void LoadLuaAessetBundleCallback(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            luaABLoaded = _isSuc;
            if (!luaABLoaded)
            {
                error = "Lua AssetBundle未正确加载！请检查luaAB包路径是否正确";
                Debug.LogError(error);
            }

            luaAssetBundleObj = _assetObj;

            loadDone = true;
        }

        public byte[] Load(ref string filePath)
        {
            if (!luaABLoaded)
            {
                Debug.LogError("Lua AssetBundle未正确加载！");
                return null;
            }

            // Only the text after the last dot names the asset: ui.main loads main, so modules
            // sharing a final segment map to the same asset.
            string strPath = filePath;

            if (strPath.Contains("."))
            {
                int pos = strPath.LastIndexOf('.');
                strPath = strPath.Substring(pos + 1);
            }

            TextAsset _asset = luaAssetBundleObj.load<TextAsset>(strPath);

            if (_asset != null)
            {
                return _asset.bytes;
            }
            else
            {
                Debug.LogErrorFormat("{0} 不存在", strPath);
                return null;
            }
        }

        /// <summary>
        /// Asynchronous: LoadLuaAessetBundleCallback later sets the flags that Done and Load read.
        /// </summary>
        public void Init()
        {
            SLGGameResModule.instance.loadAsset(luaABPath, LoadLuaAessetBundleCallback, null);
        }

        public bool Done
        {
            get { return loadDone; }
        }

        public string Error
        {
            get { return error; }
        }
    }

    #endregion
}
