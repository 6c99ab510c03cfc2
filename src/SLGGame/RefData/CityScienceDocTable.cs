/*
 * Reads CityScienceDoc.bytes and answers lookups by key from its parsed FlatBuffers root. Register
 * enrolls the instance, and the module's Init performs the read.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class CityScienceDocTable : IRefData
    {
        private static CityScienceDocTableData _m_RefData;

        private static string dataFile = "CityScienceDoc.bytes";

        private static bool isLoaded = false;

        private static CityScienceDocTable _m_instace;

        public static CityScienceDoc CityScienceDocsByKey(int _key)
        {
            // An unknown key yields the default CityScienceDoc.
            return _m_RefData.CityScienceDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new CityScienceDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // When the file is missing the buffer is null, so the table holds no data and isLoaded
            // stays false.
            if (buffer != null)
            {
                _m_RefData = CityScienceDocTableData.GetRootAsCityScienceDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
