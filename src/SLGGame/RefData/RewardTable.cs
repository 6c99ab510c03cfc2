/*
 * Holds the Reward table from Reward.bytes and looks rows up by key. Unity triggers Register
 * before scene load, and Register registers the single instance with CLRefDataModule. Init
 * performs the load.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class RewardTable : IRefData
    {
        private static RewardTableData _m_RefData;

        private static string dataFile = "Reward.bytes";

        private static bool isLoaded = false;

        private static RewardTable _m_instace;

        public static Reward RewardsByKey(int _key)
        {
            // Missing keys produce default(Reward) rather than an error.
            return _m_RefData.RewardsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new RewardTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // Wrapping the array in a ByteBuffer lets FlatBuffers read it without copying it
                // into objects.
                _m_RefData = RewardTableData.GetRootAsRewardTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
