/*
 * Provides TriggerDialogueDoc rows from TriggerDialogueDoc.bytes by position, by key and with a
 * presence check. Unity invokes Register before the first scene to hand the instance to
 * CLRefDataModule. Init loads the FlatBuffers bytes; until it finds data, Count is 0 and
 * ContainsKey is false.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class TriggerDialogueDocTable : IRefData
    {
        private static TriggerDialogueDocTableData _m_RefData;

        private static string dataFile = "TriggerDialogueDoc.bytes";

        private static bool isLoaded = false;

        private static TriggerDialogueDocTable _m_instace;

        public static int Count
        {
            get
            {
                return isLoaded ? _m_RefData.TriggerDialogueDocsLength : 0;
            }
        }

        public static TriggerDialogueDoc TriggerDialogueDocs(int _index)
        {
            // Use indexes 0 to Count - 1; Value throws on a null entry.
            return _m_RefData.TriggerDialogueDocs(_index).Value;
        }

        public static TriggerDialogueDoc TriggerDialogueDocsByKey(int _key)
        {
            // A missing key gives default(TriggerDialogueDoc); ContainsKey distinguishes that
            // case.
            return _m_RefData.TriggerDialogueDocsByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // isLoaded comes first, so an unloaded table is never read here.
            return isLoaded && _m_RefData.TriggerDialogueDocsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new TriggerDialogueDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = TriggerDialogueDocTableData.GetRootAsTriggerDialogueDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
