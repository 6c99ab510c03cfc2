/*
 * Reads GrandMapTitle rows from GrandMapTitle.bytes by index only. Register runs before scene load
 * and hands an instance to CLRefDataModule. Init then loads the table into the static field that
 * the index accessor uses.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapTitleTable : IRefData
    {
        private static GrandMapTitleTableData _m_RefData;

        private static string dataFile = "GrandMapTitle.bytes";

        private static bool isLoaded = false;

        private static GrandMapTitleTable _m_instace;

        public static GrandMapTitle GrandMapTitles(int _index)
        {
            // This class has no Count, so it does not expose the valid index range. Value throws
            // InvalidOperationException if the entry is empty.
            return _m_RefData.GrandMapTitles(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapTitleTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GrandMapTitleTableData.GetRootAsGrandMapTitleTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
