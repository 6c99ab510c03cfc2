/*
 * Supplies ScienceDoc rows by key from ScienceDoc.bytes. Unity's before-scene-load hook calls
 * Register, which creates the instance and adds it to CLRefDataModule. Init loads the bytes into a
 * FlatBuffers root.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ScienceDocTable : IRefData
    {
        private static ScienceDocTableData _m_RefData;

        private static string dataFile = "ScienceDoc.bytes";

        private static bool isLoaded = false;

        private static ScienceDocTable _m_instace;

        public static ScienceDoc ScienceDocsByKey(int _key)
        {
            // Missing keys return default(ScienceDoc).
            return _m_RefData.ScienceDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ScienceDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Only a non-null buffer is wrapped; otherwise the table stays unloaded and isLoaded
            // stays false.
            if (buffer != null)
            {
                _m_RefData = ScienceDocTableData.GetRootAsScienceDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
