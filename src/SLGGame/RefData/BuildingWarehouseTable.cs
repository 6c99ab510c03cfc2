/*
 * Keeps the BuildingWarehouse.bytes table for lookups by key. The parse happens in Init, which
 * CLRefDataModule calls after Register enrolls this instance before the first scene.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuildingWarehouseTable : IRefData
    {
        private static BuildingWarehouseTableData _m_RefData;

        private static string dataFile = "BuildingWarehouse.bytes";

        private static bool isLoaded = false;

        private static BuildingWarehouseTable _m_instace;

        public static BuildingWarehouse BuildingWarehousesByKey(int _key)
        {
            // Returns the default BuildingWarehouse when no row has _key.
            return _m_RefData.BuildingWarehousesByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BuildingWarehouseTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer means the module did not find the file and logged it, so nothing is
            // parsed.
            if (buffer != null)
            {
                _m_RefData = BuildingWarehouseTableData.GetRootAsBuildingWarehouseTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
