/*
 * Supplies SkillTriggerEffect rows by key from SkillTriggerEffect.bytes. Unity runs Register
 * before scene load, and Register registers the instance with CLRefDataModule. Init loads the
 * FlatBuffers data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SkillTriggerEffectTable : IRefData
    {
        private static SkillTriggerEffectTableData _m_RefData;

        private static string dataFile = "SkillTriggerEffect.bytes";

        private static bool isLoaded = false;

        private static SkillTriggerEffectTable _m_instace;

        public static SkillTriggerEffect SkillTriggerEffectsByKey(int _key)
        {
            // For a key with no row, default(SkillTriggerEffect) is returned.
            return _m_RefData.SkillTriggerEffectsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SkillTriggerEffectTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // The ByteBuffer wraps the array directly, so rows are decoded from it only as
                // their fields are read.
                _m_RefData = SkillTriggerEffectTableData.GetRootAsSkillTriggerEffectTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
