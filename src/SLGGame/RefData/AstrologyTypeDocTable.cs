/*
 * Loads AstrologyTypeDoc.bytes as a FlatBuffers table for lookups by key. Register enrolls it with
 * CLRefDataModule, and the module's Init triggers the load.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class AstrologyTypeDocTable : IRefData
    {
        private static AstrologyTypeDocTableData _m_RefData;

        private static string dataFile = "AstrologyTypeDoc.bytes";

        private static bool isLoaded = false;

        private static AstrologyTypeDocTable _m_instace;

        public static AstrologyTypeDoc AstrologyTypeDocsByKey(int _key)
        {
            // GetValueOrDefault maps a missing row to the default AstrologyTypeDoc.
            return _m_RefData.AstrologyTypeDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            // If the module had already run Init, AddRefData calls Init here directly, so the data
            // still loads.
            _m_instace = new AstrologyTypeDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = AstrologyTypeDocTableData.GetRootAsAstrologyTypeDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
