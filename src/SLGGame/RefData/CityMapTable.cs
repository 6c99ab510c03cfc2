/*
 * Holds the CityMap.bytes FlatBuffers table and returns rows by key, filled in when
 * CLRefDataModule calls Init.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class CityMapTable : IRefData
    {
        private static CityMapTableData _m_RefData;

        private static string dataFile = "CityMap.bytes";

        private static bool isLoaded = false;

        private static CityMapTable _m_instace;

        public static CityMap CityMapsByKey(int _key)
        {
            // Returns the default CityMap for a key with no row.
            return _m_RefData.CityMapsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            // Registration runs before the first scene, and the module loads the file later in its
            // Init.
            _m_instace = new CityMapTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = CityMapTableData.GetRootAsCityMapTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
