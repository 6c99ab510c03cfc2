/*
 * Holds the GrandMapCityLevelInfo.bytes table and answers key lookups and key-presence checks
 * against it. Register runs before the first scene and passes an instance to CLRefDataModule. Init
 * maps the file's root table into static state, and isLoaded records whether that mapping
 * happened.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapCityLevelInfoTable : IRefData
    {
        private static GrandMapCityLevelInfoTableData _m_RefData;

        private static string dataFile = "GrandMapCityLevelInfo.bytes";

        private static bool isLoaded = false;

        private static GrandMapCityLevelInfoTable _m_instace;

        public static GrandMapCityLevelInfo GrandMapCityLevelInfosByKey(int _key)
        {
            // Returns the default GrandMapCityLevelInfo for a missing key, so calling ContainsKey
            // first tells a real row from an empty one.
            return _m_RefData.GrandMapCityLevelInfosByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // Returns false before a load because isLoaded is checked first; after a load, it
            // returns true only when the keyed lookup has a value.
            return isLoaded && _m_RefData.GrandMapCityLevelInfosByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapCityLevelInfoTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GrandMapCityLevelInfoTableData.GetRootAsGrandMapCityLevelInfoTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
