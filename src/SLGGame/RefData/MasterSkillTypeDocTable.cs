/*
 * Provides MasterSkillTypeDoc rows by key from the MasterSkillTypeDoc.bytes FlatBuffers table.
 * Register runs before the first scene and gives CLRefDataModule an instance. Init maps the file
 * into the static state that the lookup reads.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class MasterSkillTypeDocTable : IRefData
    {
        private static MasterSkillTypeDocTableData _m_RefData;

        private static string dataFile = "MasterSkillTypeDoc.bytes";

        private static bool isLoaded = false;

        private static MasterSkillTypeDocTable _m_instace;

        public static MasterSkillTypeDoc MasterSkillTypeDocsByKey(int _key)
        {
            // A key with no row yields the default MasterSkillTypeDoc.
            return _m_RefData.MasterSkillTypeDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new MasterSkillTypeDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Mapping and the isLoaded flag happen only when a buffer is returned.
            if (buffer != null)
            {
                _m_RefData = MasterSkillTypeDocTableData.GetRootAsMasterSkillTypeDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
