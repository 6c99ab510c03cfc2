/*
 * Looks up GuildDonate rows by key in the GuildDonate.bytes FlatBuffers table. Unity calls
 * Register before the first scene, which gives CLRefDataModule an instance. Init maps the file
 * into static state used by the lookup.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GuildDonateTable : IRefData
    {
        private static GuildDonateTableData _m_RefData;

        private static string dataFile = "GuildDonate.bytes";

        private static bool isLoaded = false;

        private static GuildDonateTable _m_instace;

        public static GuildDonate GuildDonatesByKey(int _key)
        {
            // An unknown key gives the default GuildDonate rather than null.
            return _m_RefData.GuildDonatesByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GuildDonateTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Without a buffer, nothing is mapped and isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = GuildDonateTableData.GetRootAsGuildDonateTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
