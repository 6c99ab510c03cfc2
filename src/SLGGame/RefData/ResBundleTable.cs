/*
 * Gives key-indexed access to ResBundle rows loaded from ResBundle.bytes. Before the first scene,
 * Unity calls Register, which gives CLRefDataModule the instance. Init then fetches the bytes and
 * builds the FlatBuffers root.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ResBundleTable : IRefData
    {
        private static ResBundleTableData _m_RefData;

        private static string dataFile = "ResBundle.bytes";

        private static bool isLoaded = false;

        private static ResBundleTable _m_instace;

        public static ResBundle ResBundlesByKey(int _key)
        {
            // For a key not in the table, the result is default(ResBundle).
            return _m_RefData.ResBundlesByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ResBundleTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // GetFlatBuffersData may return null; then nothing is loaded and isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = ResBundleTableData.GetRootAsResBundleTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
