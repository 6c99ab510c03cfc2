/*
 * Gives static access to GiftDoc rows from GiftDoc.bytes, through a key lookup and a presence
 * check. The instance only exists to be registered with CLRefDataModule before scene load. Its
 * Init fills the static state that both accessors read.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GiftDocTable : IRefData
    {
        private static GiftDocTableData _m_RefData;

        private static string dataFile = "GiftDoc.bytes";

        private static bool isLoaded = false;

        private static GiftDocTable _m_instace;

        public static GiftDoc GiftDocsByKey(int _key)
        {
            // Unlike ContainsKey, this does not check isLoaded. An absent key yields a default
            // GiftDoc.
            return _m_RefData.GiftDocsByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // The isLoaded test short-circuits, so before a successful load this returns false
            // without reading _m_RefData.
            return isLoaded && _m_RefData.GiftDocsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GiftDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GiftDocTableData.GetRootAsGiftDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
