/*
 * Reads BuildingSoldiers.bytes into a FlatBuffers root and returns its rows by key. The read
 * happens once CLRefDataModule's Init runs Init on the registered instance.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuildingSoldiersTable : IRefData
    {
        private static BuildingSoldiersTableData _m_RefData;

        private static string dataFile = "BuildingSoldiers.bytes";

        private static bool isLoaded = false;

        private static BuildingSoldiersTable _m_instace;

        public static BuildingSoldiers BuildingSoldierssByKey(int _key)
        {
            // An unknown key yields the default BuildingSoldiers value.
            return _m_RefData.BuildingSoldierssByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new BuildingSoldiersTable();
            // AddRefData skips null and already listed tables, and loads at once if the module has
            // already been initialized.
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = BuildingSoldiersTableData.GetRootAsBuildingSoldiersTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
