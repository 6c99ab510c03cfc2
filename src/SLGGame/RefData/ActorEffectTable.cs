/*
 * Serves the ActorEffect.bytes FlatBuffers table: ContainsKey tests for a row and
 * ActorEffectsByKey fetches it. Both read the root parsed when CLRefDataModule calls Init.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ActorEffectTable : IRefData
    {
        private static ActorEffectTableData _m_RefData;

        private static string dataFile = "ActorEffect.bytes";

        private static bool isLoaded = false;

        private static ActorEffectTable _m_instace;

        public static bool ContainsKey(int _key)
        {
            // The isLoaded check comes first, so before a successful load this answers false
            // without touching _m_RefData.
            return isLoaded && _m_RefData.ActorEffectsByKey(_key).HasValue;
        }

        /// <summary>
        /// A key with no row gives the default ActorEffect; call ContainsKey to tell that apart
        /// from a real row.
        /// </summary>
        public static ActorEffect ActorEffectsByKey(int _key)
        {
            return _m_RefData.ActorEffectsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ActorEffectTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ActorEffectTableData.GetRootAsActorEffectTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
