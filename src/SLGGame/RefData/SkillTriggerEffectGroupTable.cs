/*
 * Looks up SkillTriggerEffectGroup rows by key in SkillTriggerEffectGroup.bytes. Unity calls
 * Register before any scene loads to register the instance with CLRefDataModule. Init reads the
 * bytes and wraps them as a FlatBuffers root.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SkillTriggerEffectGroupTable : IRefData
    {
        private static SkillTriggerEffectGroupTableData _m_RefData;

        private static string dataFile = "SkillTriggerEffectGroup.bytes";

        private static bool isLoaded = false;

        private static SkillTriggerEffectGroupTable _m_instace;

        public static SkillTriggerEffectGroup SkillTriggerEffectGroupsByKey(int _key)
        {
            // default(SkillTriggerEffectGroup) is returned when the key is missing.
            return _m_RefData.SkillTriggerEffectGroupsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SkillTriggerEffectGroupTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Without bytes, the root is left unset and isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = SkillTriggerEffectGroupTableData.GetRootAsSkillTriggerEffectGroupTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
