/*
 * Loads Sfx.bytes as a FlatBuffers table with key lookup and a presence check. Unity invokes
 * Register before scene load to register the instance with CLRefDataModule. Init reads the data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SfxTable : IRefData
    {
        private static SfxTableData _m_RefData;

        private static string dataFile = "Sfx.bytes";

        private static bool isLoaded = false;

        private static SfxTable _m_instace;

        public static Sfx SfxsByKey(int _key)
        {
            // Returns default(Sfx) for an absent key; ContainsKey tells presence apart.
            return _m_RefData.SfxsByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // isLoaded is tested first, so before loading this returns false without reading the
            // table.
            return isLoaded && _m_RefData.SfxsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SfxTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = SfxTableData.GetRootAsSfxTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
