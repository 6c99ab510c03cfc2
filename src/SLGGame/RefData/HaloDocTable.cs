/*
 * Provides HaloDoc rows from HaloDoc.bytes by key, along with a row count; there is no lookup by
 * index. Register passes an instance to CLRefDataModule before scene load. Init maps the file into
 * the static fields shared by Count and the lookup.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class HaloDocTable : IRefData
    {
        private static HaloDocTableData _m_RefData;

        private static string dataFile = "HaloDoc.bytes";

        private static bool isLoaded = false;

        private static HaloDocTable _m_instace;

        public static int Count
        {
            get
            {
                // This is 0 until LoadData has mapped a non-null buffer.
                return isLoaded ? _m_RefData.HaloDocsLength : 0;
            }
        }

        public static HaloDoc HaloDocsByKey(int _key)
        {
            // An absent key yields the default HaloDoc. Unlike Count, this does not check
            // isLoaded.
            return _m_RefData.HaloDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new HaloDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = HaloDocTableData.GetRootAsHaloDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
