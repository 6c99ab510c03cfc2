/*
 * Keeps the ActivityTypeDoc.bytes table for key lookups, filled once CLRefDataModule runs Init
 * over its registered tables.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ActivityTypeDocTable : IRefData
    {
        private static ActivityTypeDocTableData _m_RefData;

        private static string dataFile = "ActivityTypeDoc.bytes";

        private static bool isLoaded = false;

        private static ActivityTypeDocTable _m_instace;

        public static ActivityTypeDoc ActivityTypeDocsByKey(int _key)
        {
            return _m_RefData.ActivityTypeDocsByKey(_key).GetValueOrDefault();
        }

        /// <summary>
        /// Unity runs this before the first scene loads. If the module has already run Init,
        /// AddRefData loads this table at once.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActivityTypeDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // The module logs a missing file and returns null, leaving _m_RefData unset and
            // isLoaded false.
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ActivityTypeDocTableData.GetRootAsActivityTypeDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
