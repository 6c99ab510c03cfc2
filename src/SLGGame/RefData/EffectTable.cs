/*
 * Gives keyed lookups into the Effect binary table. Register hands an instance to CLRefDataModule
 * before the first scene loads, and Init later fills the shared static data from Effect.bytes.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class EffectTable : IRefData
    {
        private static EffectTableData _m_RefData;

        private static string dataFile = "Effect.bytes";

        private static bool isLoaded = false;

        private static EffectTable _m_instace;

        public static Effect EffectsByKey(int _key)
        {
            // A missing key returns a default Effect, so use ContainsKey to tell it apart from a
            // real entry.
            return _m_RefData.EffectsByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // isLoaded is checked first, so a table that was never loaded answers false without
            // reading the data.
            return isLoaded && _m_RefData.EffectsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new EffectTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = EffectTableData.GetRootAsEffectTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
