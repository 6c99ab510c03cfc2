/*
 * Holds BuffEffect.bytes as a FlatBuffers table for key lookups; CLRefDataModule loads it on Init
 * after Register adds it.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuffEffectTable : IRefData
    {
        private static BuffEffectTableData _m_RefData;

        private static string dataFile = "BuffEffect.bytes";

        /// <summary>
        /// Stays false when the file is missing.
        /// </summary>
        private static bool isLoaded = false;

        private static BuffEffectTable _m_instace;

        public static BuffEffect BuffEffectsByKey(int _key)
        {
            // A key absent from the table returns the default BuffEffect.
            return _m_RefData.BuffEffectsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BuffEffectTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // The file comes from the RefData folder under Application.dataPath; null means it was
            // not found.
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = BuffEffectTableData.GetRootAsBuffEffectTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
