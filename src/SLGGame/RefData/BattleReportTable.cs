/*
 * Parses BattleReport.bytes and returns its rows by key. The load is driven by CLRefDataModule's
 * Init after Register has enrolled the instance.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BattleReportTable : IRefData
    {
        private static BattleReportTableData _m_RefData;

        private static string dataFile = "BattleReport.bytes";

        private static bool isLoaded = false;

        private static BattleReportTable _m_instace;

        public static BattleReport BattleReportsByKey(int _key)
        {
            // Yields the default BattleReport when _key matches no row.
            return _m_RefData.BattleReportsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BattleReportTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // The byte array is wrapped in a ByteBuffer and the table root is read from it
                // before isLoaded is marked.
                _m_RefData = BattleReportTableData.GetRootAsBattleReportTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
