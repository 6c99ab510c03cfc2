/*
 * Looks up GrandMapResource rows by key in GrandMapResource.bytes. A Unity start-up hook registers
 * an instance with CLRefDataModule. That instance's Init loads the data into static fields that
 * the lookup reads.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapResourceTable : IRefData
    {
        private static GrandMapResourceTableData _m_RefData;

        private static string dataFile = "GrandMapResource.bytes";

        private static bool isLoaded = false;

        private static GrandMapResourceTable _m_instace;

        public static GrandMapResource GrandMapResourcesByKey(int _key)
        {
            // This lookup does not check isLoaded. An absent key gives a default GrandMapResource.
            return _m_RefData.GrandMapResourcesByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapResourceTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer skips the mapping, so isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = GrandMapResourceTableData.GetRootAsGrandMapResourceTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
