/*
 * Wraps OptionalTutorial.bytes as a FlatBuffers table that is read by position rather than by key.
 * Unity calls Register before the first scene loads, which passes the instance to CLRefDataModule.
 * Init reads the bytes; until then Count is 0.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class OptionalTutorialTable : IRefData
    {
        private static OptionalTutorialTableData _m_RefData;

        private static string dataFile = "OptionalTutorial.bytes";

        private static bool isLoaded = false;

        private static OptionalTutorialTable _m_instace;

        public static int Count
        {
            get
            {
                // Reports 0 while unloaded, so a loop from 0 to Count runs no times.
                return isLoaded ? _m_RefData.OptionalTutorialsLength : 0;
            }
        }

        public static OptionalTutorial OptionalTutorials(int _index)
        {
            // Value throws InvalidOperationException if the entry is null; indexes must stay in 0
            // to Count - 1.
            return _m_RefData.OptionalTutorials(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new OptionalTutorialTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = OptionalTutorialTableData.GetRootAsOptionalTutorialTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
