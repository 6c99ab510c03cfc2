/*
 * Exposes the BuildingCastle.bytes table by row index only. It reads from the FlatBuffers root
 * parsed on Init after Register enrolls the instance.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuildingCastleTable : IRefData
    {
        private static BuildingCastleTableData _m_RefData;

        private static string dataFile = "BuildingCastle.bytes";

        private static bool isLoaded = false;

        private static BuildingCastleTable _m_instace;

        public static BuildingCastle BuildingCastles(int _index)
        {
            // .Value throws InvalidOperationException when there is no row at _index, so the index
            // must be within the table's row count.
            return _m_RefData.BuildingCastles(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BuildingCastleTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // isLoaded follows this parse and stays false if the file was missing.
                _m_RefData = BuildingCastleTableData.GetRootAsBuildingCastleTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
