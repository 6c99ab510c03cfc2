/*
 * Serves PlayerBuff rows from PlayerBuff.bytes, read in place as a FlatBuffers buffer without a
 * separate parse step. Unity invokes Register before the first scene, and Register registers the
 * instance with CLRefDataModule. Init does the load.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class PlayerBuffTable : IRefData
    {
        private static PlayerBuffTableData _m_RefData;

        private static string dataFile = "PlayerBuff.bytes";

        private static bool isLoaded = false;

        private static PlayerBuffTable _m_instace;

        public static PlayerBuff PlayerBuffsByKey(int _key)
        {
            // Returns default(PlayerBuff) when the key is absent.
            return _m_RefData.PlayerBuffsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new PlayerBuffTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // A null buffer leaves isLoaded false and the table unset.
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = PlayerBuffTableData.GetRootAsPlayerBuffTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
