/*
 * Provides ScienceTypeDoc rows keyed by integer, read from ScienceTypeDoc.bytes. Register runs
 * through Unity before the first scene and hands the instance to CLRefDataModule. After that, Init
 * loads the FlatBuffers data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ScienceTypeDocTable : IRefData
    {
        private static ScienceTypeDocTableData _m_RefData;

        private static string dataFile = "ScienceTypeDoc.bytes";

        private static bool isLoaded = false;

        private static ScienceTypeDocTable _m_instace;

        public static ScienceTypeDoc ScienceTypeDocsByKey(int _key)
        {
            // If the key is absent, default(ScienceTypeDoc) comes back instead of an exception.
            return _m_RefData.ScienceTypeDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ScienceTypeDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ScienceTypeDocTableData.GetRootAsScienceTypeDocTableData(new ByteBuffer(buffer));
                // Set after the root is assigned, marking the data as available.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
