/*
 * Provides key lookup of PlayerExp rows stored in PlayerExp.bytes. The attribute on Register makes
 * Unity create the instance and register it with CLRefDataModule before any scene loads. Init
 * loads and wraps the FlatBuffers data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class PlayerExpTable : IRefData
    {
        private static PlayerExpTableData _m_RefData;

        private static string dataFile = "PlayerExp.bytes";

        private static bool isLoaded = false;

        private static PlayerExpTable _m_instace;

        public static PlayerExp PlayerExpsByKey(int _key)
        {
            // An absent key yields default(PlayerExp) without any error.
            return _m_RefData.PlayerExpsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new PlayerExpTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = PlayerExpTableData.GetRootAsPlayerExpTableData(new ByteBuffer(buffer));
                // The flag is set only after the root table has been assigned.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
