/*
 * Exposes SoliderDoc rows from SoliderDoc.bytes both by position and by key. Unity runs Register
 * before the first scene to hand the instance to CLRefDataModule. Init loads the FlatBuffers data;
 * until then Count is 0.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SoliderDocTable : IRefData
    {
        private static SoliderDocTableData _m_RefData;

        private static string dataFile = "SoliderDoc.bytes";

        private static bool isLoaded = false;

        private static SoliderDocTable _m_instace;

        public static int Count
        {
            get
            {
                return isLoaded ? _m_RefData.SoliderDocsLength : 0;
            }
        }

        public static SoliderDoc SoliderDocs(int _index)
        {
            // The index must lie in 0 to Count - 1; Value throws if the entry is null.
            return _m_RefData.SoliderDocs(_index).Value;
        }

        public static SoliderDoc SoliderDocsByKey(int _key)
        {
            // By key, a miss gives default(SoliderDoc) rather than throwing.
            return _m_RefData.SoliderDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SoliderDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = SoliderDocTableData.GetRootAsSoliderDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
