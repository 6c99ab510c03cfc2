/*
 * Parses ActorLvl.bytes into a FlatBuffers root and returns its rows by key. The data appears when
 * CLRefDataModule calls Init on the instance Register handed it.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ActorLvlTable : IRefData
    {
        private static ActorLvlTableData _m_RefData;

        private static string dataFile = "ActorLvl.bytes";

        private static bool isLoaded = false;

        private static ActorLvlTable _m_instace;

        /// <summary>
        /// Returns the default ActorLvl when no row matches _key.
        /// </summary>
        public static ActorLvl ActorLvlsByKey(int _key)
        {
            return _m_RefData.ActorLvlsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActorLvlTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // isLoaded is set only after the root is built from the file's bytes.
                _m_RefData = ActorLvlTableData.GetRootAsActorLvlTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
