/*
 * Gives key lookup and a presence test over TutorialChapterTask rows in TutorialChapterTask.bytes.
 * Unity runs Register before any scene loads, and Register registers the instance with
 * CLRefDataModule. Init loads the data into a FlatBuffers root.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class TutorialChapterTaskTable : IRefData
    {
        private static TutorialChapterTaskTableData _m_RefData;

        private static string dataFile = "TutorialChapterTask.bytes";

        private static bool isLoaded = false;

        private static TutorialChapterTaskTable _m_instace;

        public static TutorialChapterTask TutorialChapterTasksByKey(int _key)
        {
            // An unknown key returns default(TutorialChapterTask); check with ContainsKey when
            // that matters.
            return _m_RefData.TutorialChapterTasksByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // Returns false while unloaded, because short-circuit evaluation stops before the
            // table is read.
            return isLoaded && _m_RefData.TutorialChapterTasksByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TutorialChapterTaskTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = TutorialChapterTaskTableData.GetRootAsTutorialChapterTaskTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
