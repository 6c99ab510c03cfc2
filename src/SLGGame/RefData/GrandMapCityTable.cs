/*
 * Exposes the GrandMapCity.bytes table both by position and by key. Register runs before scene
 * load to hand an instance to CLRefDataModule. Init loads the file into static fields. Count
 * guards index loops until then.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapCityTable : IRefData
    {
        private static GrandMapCityTableData _m_RefData;

        private static string dataFile = "GrandMapCity.bytes";

        private static bool isLoaded = false;

        private static GrandMapCityTable _m_instace;

        public static int Count
        {
            get
            {
                // Reports 0 until a load succeeds, so a loop from 0 to Count runs no times before
                // Init.
                return isLoaded ? _m_RefData.GrandMapCitysLength : 0;
            }
        }

        public static GrandMapCity GrandMapCitys(int _index)
        {
            // Valid indexes are 0 to Count-1. Value throws InvalidOperationException if the entry
            // comes back empty.
            return _m_RefData.GrandMapCitys(_index).Value;
        }

        public static GrandMapCity GrandMapCitysByKey(int _key)
        {
            // A missing key yields the default GrandMapCity.
            return _m_RefData.GrandMapCitysByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapCityTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GrandMapCityTableData.GetRootAsGrandMapCityTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
