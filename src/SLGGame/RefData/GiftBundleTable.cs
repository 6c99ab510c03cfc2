/*
 * Serves GiftBundle rows by integer key from the GiftBundle.bytes FlatBuffers data. Unity calls
 * Register before the first scene loads, and Register hands a new instance to CLRefDataModule.
 * Init then reads the bytes and maps the root table into static state, so a lookup returns table
 * data only after Init has found the file.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GiftBundleTable : IRefData
    {
        private static GiftBundleTableData _m_RefData;

        private static string dataFile = "GiftBundle.bytes";

        private static bool isLoaded = false;

        private static GiftBundleTable _m_instace;

        public static GiftBundle GiftBundlesByKey(int _key)
        {
            // When the key is absent, GetValueOrDefault turns the empty result into a default
            // GiftBundle rather than null.
            return _m_RefData.GiftBundlesByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GiftBundleTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GiftBundleTableData.GetRootAsGiftBundleTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
