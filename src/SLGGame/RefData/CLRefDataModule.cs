using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SLGGame.RefData
{
    /// <summary>
    /// Holds every data table that registered itself before the first scene, reads their
    /// FlatBuffers files from Assets/RefData and loads them all on Init.
    /// </summary>
    public static class CLRefDataModule
    {
        private static List<IRefData> _g_refDataList = new List<IRefData>();

        private static bool _g_inited = false;

        public static bool Inited
        {
            get
            {
                return _g_inited;
            }
        }

        public static void AddRefData(IRefData _refData)
        {
            if (null == _refData || _g_refDataList.Contains(_refData))
                return;

            _g_refDataList.Add(_refData);
            // A table registered after Init still gets its data.
            if (_g_inited)
                _refData.Init();
        }

        /// <summary>
        /// Returns the bytes of Assets/RefData/_fileName, or null when the file is missing.
        /// </summary>
        public static byte[] GetFlatBuffersData(string _fileName)
        {
            string path = Path.Combine(Application.dataPath, "RefData", _fileName);
            if (!File.Exists(path))
            {
                Debug.LogErrorFormat("RefData file {0} not found", path);
                return null;
            }

            return File.ReadAllBytes(path);
        }

        public static void Init(Action _callback)
        {
            for (int i = 0; i < _g_refDataList.Count; i++)
            {
                _g_refDataList[i].Init();
            }

            _g_inited = true;
            if (null != _callback)
                _callback();
        }
    }
}
