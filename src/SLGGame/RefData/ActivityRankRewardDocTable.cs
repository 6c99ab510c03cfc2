/*
 * Loads ActivityRankRewardDoc.bytes as a FlatBuffers table and answers static lookups by key.
 * Register hands the single instance to CLRefDataModule before the first scene loads. The module's
 * Init later calls Init here, which parses the file.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ActivityRankRewardDocTable : IRefData
    {
        private static ActivityRankRewardDocTableData _m_RefData;

        private static string dataFile = "ActivityRankRewardDoc.bytes";

        private static bool isLoaded = false;

        private static ActivityRankRewardDocTable _m_instace;

        public static ActivityRankRewardDoc ActivityRankRewardDocsByKey(int _key)
        {
            // GetValueOrDefault turns a missing key into the row type's default value instead of
            // an exception.
            return _m_RefData.ActivityRankRewardDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActivityRankRewardDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A missing file yields null, so isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = ActivityRankRewardDocTableData.GetRootAsActivityRankRewardDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
