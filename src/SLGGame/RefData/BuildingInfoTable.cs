/*
 * Serves the BuildingInfo.bytes table two ways: by row index, with Count as the bound, and by key.
 * Both read from the FlatBuffers root parsed when CLRefDataModule calls Init.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuildingInfoTable : IRefData
    {
        private static BuildingInfoTableData _m_RefData;

        private static string dataFile = "BuildingInfo.bytes";

        private static bool isLoaded = false;

        private static BuildingInfoTable _m_instace;

        public static int Count
        {
            get
            {
                // Returns 0 before a successful load, so loops up to Count skip the table.
                return isLoaded ? _m_RefData.BuildingInfosLength : 0;
            }
        }

        public static BuildingInfo BuildingInfos(int _index)
        {
            // Throws InvalidOperationException through .Value when _index has no row, so keep it
            // between 0 and Count - 1.
            return _m_RefData.BuildingInfos(_index).Value;
        }

        public static BuildingInfo BuildingInfosByKey(int _key)
        {
            // A key with no row gives the default BuildingInfo.
            return _m_RefData.BuildingInfosByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BuildingInfoTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = BuildingInfoTableData.GetRootAsBuildingInfoTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
