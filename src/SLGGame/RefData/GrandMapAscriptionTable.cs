/*
 * Looks up GrandMapAscription rows by key in the GrandMapAscription.bytes FlatBuffers table. A
 * Unity start-up hook creates and registers the instance. Init then loads the file into static
 * fields, and every later lookup reads from those fields.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapAscriptionTable : IRefData
    {
        private static GrandMapAscriptionTableData _m_RefData;

        private static string dataFile = "GrandMapAscription.bytes";

        private static bool isLoaded = false;

        private static GrandMapAscriptionTable _m_instace;

        public static GrandMapAscription GrandMapAscriptionsByKey(int _key)
        {
            // An absent key gives the default GrandMapAscription value instead of null.
            return _m_RefData.GrandMapAscriptionsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapAscriptionTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves _m_RefData and isLoaded as they were, so an earlier successful
            // load stays in place.
            if (buffer != null)
            {
                _m_RefData = GrandMapAscriptionTableData.GetRootAsGrandMapAscriptionTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
