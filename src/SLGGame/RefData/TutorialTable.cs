/*
 * Exposes the rows of Tutorial.bytes by index, plus a check for whether a key exists. Register
 * runs through Unity before scene load to give CLRefDataModule the instance. Init loads the
 * FlatBuffers data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class TutorialTable : IRefData
    {
        private static TutorialTableData _m_RefData;

        private static string dataFile = "Tutorial.bytes";

        private static bool isLoaded = false;

        private static TutorialTable _m_instace;

        public static int Count
        {
            get
            {
                // Gives 0 until Init has loaded data.
                return isLoaded ? _m_RefData.TutorialsLength : 0;
            }
        }

        public static Tutorial Tutorials(int _index)
        {
            // The index must be in 0 to Count - 1; Value throws on a null entry.
            return _m_RefData.Tutorials(_index).Value;
        }

        public static bool ContainsKey(int _key)
        {
            // Tests presence by key and short-circuits to false before load; the rows themselves
            // are read only by index.
            return isLoaded && _m_RefData.TutorialsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TutorialTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = TutorialTableData.GetRootAsTutorialTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
