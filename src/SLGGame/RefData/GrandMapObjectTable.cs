/*
 * Lists the GrandMapObject rows in GrandMapObject.bytes by position only; there is no key lookup.
 * Register queues an instance with CLRefDataModule before scene load. Init maps the file, after
 * which Count and GrandMapObjects read the same static table.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapObjectTable : IRefData
    {
        private static GrandMapObjectTableData _m_RefData;

        private static string dataFile = "GrandMapObject.bytes";

        private static bool isLoaded = false;

        private static GrandMapObjectTable _m_instace;

        public static int Count
        {
            get
            {
                // Count stays 0 when the file was not found, so iteration over 0 to Count-1 is
                // empty.
                return isLoaded ? _m_RefData.GrandMapObjectsLength : 0;
            }
        }

        public static GrandMapObject GrandMapObjects(int _index)
        {
            // Value throws InvalidOperationException if the indexed entry comes back empty.
            return _m_RefData.GrandMapObjects(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapObjectTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GrandMapObjectTableData.GetRootAsGrandMapObjectTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
