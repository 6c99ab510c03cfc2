/*
 * Gives keyed lookups into the DialogueDoc binary table. Register creates an instance and hands it
 * to CLRefDataModule before the first scene loads. Init then reads the bytes through that module
 * and wraps them as a FlatBuffers root.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class DialogueDocTable : IRefData
    {
        private static DialogueDocTableData _m_RefData;

        private static string dataFile = "DialogueDoc.bytes";

        private static bool isLoaded = false;

        private static DialogueDocTable _m_instace;

        public static DialogueDoc DialogueDocsByKey(int _key)
        {
            // A key that is not in the table yields a default DialogueDoc, not null.
            return _m_RefData.DialogueDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new DialogueDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = DialogueDocTableData.GetRootAsDialogueDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
