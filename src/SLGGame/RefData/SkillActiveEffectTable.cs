/*
 * Serves SkillActiveEffect rows from SkillActiveEffect.bytes by key, with ContainsKey to test
 * presence. Unity calls Register before the first scene, which registers the instance with
 * CLRefDataModule. Init loads and wraps the FlatBuffers bytes.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SkillActiveEffectTable : IRefData
    {
        private static SkillActiveEffectTableData _m_RefData;

        private static string dataFile = "SkillActiveEffect.bytes";

        private static bool isLoaded = false;

        private static SkillActiveEffectTable _m_instace;

        public static SkillActiveEffect SkillActiveEffectsByKey(int _key)
        {
            // Missing keys come back as default(SkillActiveEffect); call ContainsKey first to tell
            // the cases apart.
            return _m_RefData.SkillActiveEffectsByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // Short-circuits to false while unloaded, so the table is not read before Init has
            // found data.
            return isLoaded && _m_RefData.SkillActiveEffectsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SkillActiveEffectTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = SkillActiveEffectTableData.GetRootAsSkillActiveEffectTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
