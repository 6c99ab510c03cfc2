/*
 * Parses ChapterDoc.bytes and returns chapter rows by key. The load is started by
 * CLRefDataModule's Init on the instance Register enrolled.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ChapterDocTable : IRefData
    {
        private static ChapterDocTableData _m_RefData;

        private static string dataFile = "ChapterDoc.bytes";

        private static bool isLoaded = false;

        private static ChapterDocTable _m_instace;

        public static ChapterDoc ChapterDocsByKey(int _key)
        {
            // A missing key gives the default ChapterDoc rather than an exception.
            return _m_RefData.ChapterDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ChapterDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // The file is read from RefData under Application.dataPath; the buffer is null when
            // the file is absent, leaving isLoaded false.
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ChapterDocTableData.GetRootAsChapterDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
