/*
 * Holds TaskRecommendDoc rows from TaskRecommendDoc.bytes, read by index. Register runs through
 * Unity before the first scene and hands the instance to CLRefDataModule. Init loads the
 * FlatBuffers data, which Count and the index accessor then read.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class TaskRecommendDocTable : IRefData
    {
        private static TaskRecommendDocTableData _m_RefData;

        private static string dataFile = "TaskRecommendDoc.bytes";

        private static bool isLoaded = false;

        private static TaskRecommendDocTable _m_instace;

        public static int Count
        {
            get
            {
                // Returns 0 until data has loaded, so loops bounded by Count do nothing.
                return isLoaded ? _m_RefData.TaskRecommendDocsLength : 0;
            }
        }

        public static TaskRecommendDoc TaskRecommendDocs(int _index)
        {
            // Callers must keep the index in 0 to Count - 1; a null entry makes Value throw.
            return _m_RefData.TaskRecommendDocs(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TaskRecommendDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = TaskRecommendDocTableData.GetRootAsTaskRecommendDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
