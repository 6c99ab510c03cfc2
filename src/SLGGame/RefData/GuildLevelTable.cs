/*
 * Serves GuildLevel rows by key from GuildLevel.bytes. A start-up hook registers an instance with
 * CLRefDataModule. That instance's Init loads the table into the static fields read by
 * GuildLevelsByKey.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GuildLevelTable : IRefData
    {
        private static GuildLevelTableData _m_RefData;

        private static string dataFile = "GuildLevel.bytes";

        private static bool isLoaded = false;

        private static GuildLevelTable _m_instace;

        public static GuildLevel GuildLevelsByKey(int _key)
        {
            // A key with no row returns the default GuildLevel.
            return _m_RefData.GuildLevelsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GuildLevelTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves any previously mapped table and isLoaded unchanged.
            if (buffer != null)
            {
                _m_RefData = GuildLevelTableData.GetRootAsGuildLevelTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
