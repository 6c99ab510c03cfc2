/*
 * Exposes LevelDoc rows from LevelDoc.bytes by index and by key. Register gives CLRefDataModule an
 * instance before scene load. Init maps the file into static fields, and Count reports 0 until
 * that succeeds.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class LevelDocTable : IRefData
    {
        private static LevelDocTableData _m_RefData;

        private static string dataFile = "LevelDoc.bytes";

        private static bool isLoaded = false;

        private static LevelDocTable _m_instace;

        public static int Count
        {
            get
            {
                // While isLoaded is false this stays 0, so index loops do nothing before a load.
                return isLoaded ? _m_RefData.LevelDocsLength : 0;
            }
        }

        public static LevelDoc LevelDocs(int _index)
        {
            // This uses GetValueOrDefault, so an empty entry at an index in 0 to Count-1 gives a
            // default LevelDoc rather than throwing.
            return _m_RefData.LevelDocs(_index).GetValueOrDefault();
        }

        public static LevelDoc LevelDocsByKey(int _key)
        {
            // An unknown key yields the default LevelDoc.
            return _m_RefData.LevelDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new LevelDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = LevelDocTableData.GetRootAsLevelDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
