/*
 * Reads SkillActiveEffectGroup.bytes into a FlatBuffers table and returns groups by key. Register
 * runs through Unity's before-scene-load attribute and hands the instance to CLRefDataModule. Init
 * loads the data, and rows are read from it in place.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SkillActiveEffectGroupTable : IRefData
    {
        private static SkillActiveEffectGroupTableData _m_RefData;

        private static string dataFile = "SkillActiveEffectGroup.bytes";

        private static bool isLoaded = false;

        private static SkillActiveEffectGroupTable _m_instace;

        public static SkillActiveEffectGroup SkillActiveEffectGroupsByKey(int _key)
        {
            // A key that is not present gives default(SkillActiveEffectGroup) rather than
            // throwing.
            return _m_RefData.SkillActiveEffectGroupsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SkillActiveEffectGroupTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                // The root is a view over the byte array, and rows are read from it as they are
                // accessed.
                _m_RefData = SkillActiveEffectGroupTableData.GetRootAsSkillActiveEffectGroupTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
