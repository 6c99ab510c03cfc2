/*
 * Holds the Actor.bytes table for key lookups; Register enrolls the instance before the first
 * scene and Init reads and parses the file.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ActorTable : IRefData
    {
        private static ActorTableData _m_RefData;

        private static string dataFile = "Actor.bytes";

        private static bool isLoaded = false;

        private static ActorTable _m_instace;

        /// <summary>
        /// Missing keys come back as the default Actor, since the nullable result is unwrapped with
        /// GetValueOrDefault.
        /// </summary>
        public static Actor ActorsByKey(int _key)
        {
            return _m_RefData.ActorsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActorTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // Null here means the file was absent, and the table then stays empty.
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ActorTableData.GetRootAsActorTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
