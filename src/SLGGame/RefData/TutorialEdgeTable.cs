/*
 * Reads TutorialEdge.bytes into a FlatBuffers table accessed only by index. Unity calls Register
 * before the first scene, which hands the instance to CLRefDataModule. Init loads the data; until
 * then Count reports 0.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class TutorialEdgeTable : IRefData
    {
        private static TutorialEdgeTableData _m_RefData;

        private static string dataFile = "TutorialEdge.bytes";

        private static bool isLoaded = false;

        private static TutorialEdgeTable _m_instace;

        public static int Count
        {
            get
            {
                // With no data, 0 makes index loops run no times.
                return isLoaded ? _m_RefData.TutorialEdgesLength : 0;
            }
        }

        public static TutorialEdge TutorialEdges(int _index)
        {
            // Valid indexes run from 0 to Count - 1; Value throws if the entry is null.
            return _m_RefData.TutorialEdges(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TutorialEdgeTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = TutorialEdgeTableData.GetRootAsTutorialEdgeTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
