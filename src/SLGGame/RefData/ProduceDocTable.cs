/*
 * Looks up ProduceDoc rows by integer key from ProduceDoc.bytes. Register runs through Unity's
 * before-scene-load hook and registers the instance with CLRefDataModule. Init loads the
 * FlatBuffers data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ProduceDocTable : IRefData
    {
        private static ProduceDocTableData _m_RefData;

        private static string dataFile = "ProduceDoc.bytes";

        private static bool isLoaded = false;

        private static ProduceDocTable _m_instace;

        public static ProduceDoc ProduceDocsByKey(int _key)
        {
            // GetValueOrDefault turns a miss into default(ProduceDoc).
            return _m_RefData.ProduceDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ProduceDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // The FlatBuffers root reads fields straight from this byte array, so the array
                // backs every returned row.
                _m_RefData = ProduceDocTableData.GetRootAsProduceDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
