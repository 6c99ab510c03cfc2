/*
 * Reads NormalReward.bytes into a FlatBuffers table and serves lookups by integer key. Register
 * runs through Unity before the first scene loads and gives CLRefDataModule the single instance.
 * Init then loads the data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class NormalRewardTable : IRefData
    {
        private static NormalRewardTableData _m_RefData;

        private static string dataFile = "NormalReward.bytes";

        private static bool isLoaded = false;

        private static NormalRewardTable _m_instace;

        public static bool ContainsKey(int _key)
        {
            // Checking isLoaded first short-circuits, so false comes back before the table is
            // touched if no data was loaded.
            return isLoaded && _m_RefData.NormalRewardsByKey(_key).HasValue;
        }

        public static NormalReward NormalRewardsByKey(int _key)
        {
            // A missing key gives default(NormalReward), so use ContainsKey when absence must be
            // told apart from a real row.
            return _m_RefData.NormalRewardsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new NormalRewardTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = NormalRewardTableData.GetRootAsNormalRewardTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
