/*
 * Serves rows of the BuffIcon.bytes table by key. The rows are parsed when CLRefDataModule calls
 * Init on the instance Register registered before the first scene.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuffIconTable : IRefData
    {
        private static BuffIconTableData _m_RefData;

        private static string dataFile = "BuffIcon.bytes";

        private static bool isLoaded = false;

        private static BuffIconTable _m_instace;

        public static BuffIcon BuffIconsByKey(int _key)
        {
            // When no row has _key, the default BuffIcon is returned.
            return _m_RefData.BuffIconsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BuffIconTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Only a file that was found gets parsed; otherwise the table keeps no data and
            // isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = BuffIconTableData.GetRootAsBuffIconTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
