/*
 * Gives key lookup and a presence test over SkillLevel rows from SkillLevel.bytes. Unity calls
 * Register before scene load, and Register hands the instance to CLRefDataModule. Init loads the
 * FlatBuffers data.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SkillLevelTable : IRefData
    {
        private static SkillLevelTableData _m_RefData;

        private static string dataFile = "SkillLevel.bytes";

        private static bool isLoaded = false;

        private static SkillLevelTable _m_instace;

        public static SkillLevel SkillLevelsByKey(int _key)
        {
            // An absent key produces default(SkillLevel).
            return _m_RefData.SkillLevelsByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // Both conditions must hold, data loaded and key found; if either fails the result is
            // false.
            return isLoaded && _m_RefData.SkillLevelsByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SkillLevelTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // A null result leaves the table unloaded.
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = SkillLevelTableData.GetRootAsSkillLevelTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
