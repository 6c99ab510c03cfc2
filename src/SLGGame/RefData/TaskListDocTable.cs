/*
 * Looks up TaskListDoc rows by key, read from TaskListDoc.bytes as a FlatBuffers table. Before the
 * first scene, Unity calls Register, which registers the instance with CLRefDataModule. Init does
 * the load.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class TaskListDocTable : IRefData
    {
        private static TaskListDocTableData _m_RefData;

        private static string dataFile = "TaskListDoc.bytes";

        private static bool isLoaded = false;

        private static TaskListDocTable _m_instace;

        public static TaskListDoc TaskListDocsByKey(int _key)
        {
            // Gives default(TaskListDoc) when the key has no row.
            return _m_RefData.TaskListDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TaskListDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // Rows returned later read their fields from this buffer.
                _m_RefData = TaskListDocTableData.GetRootAsTaskListDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
