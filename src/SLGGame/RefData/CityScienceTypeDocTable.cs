/*
 * Keeps the CityScienceTypeDoc.bytes table for key lookups. Init reads and parses the file once
 * CLRefDataModule calls it on the instance Register added.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class CityScienceTypeDocTable : IRefData
    {
        private static CityScienceTypeDocTableData _m_RefData;

        private static string dataFile = "CityScienceTypeDoc.bytes";

        private static bool isLoaded = false;

        private static CityScienceTypeDocTable _m_instace;

        public static CityScienceTypeDoc CityScienceTypeDocsByKey(int _key)
        {
            // Returns the default CityScienceTypeDoc when no row matches _key.
            return _m_RefData.CityScienceTypeDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new CityScienceTypeDocTable();
            // If the module has already run Init, AddRefData calls Init here straight away, so the
            // data still loads.
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = CityScienceTypeDocTableData.GetRootAsCityScienceTypeDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
