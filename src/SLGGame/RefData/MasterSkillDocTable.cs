/*
 * Looks up MasterSkillDoc rows by key in MasterSkillDoc.bytes. A start-up hook registers an
 * instance with CLRefDataModule before scene load. That instance's Init loads the data into the
 * static fields used here.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class MasterSkillDocTable : IRefData
    {
        private static MasterSkillDocTableData _m_RefData;

        private static string dataFile = "MasterSkillDoc.bytes";

        private static bool isLoaded = false;

        private static MasterSkillDocTable _m_instace;

        public static MasterSkillDoc MasterSkillDocsByKey(int _key)
        {
            // An absent key gives the default MasterSkillDoc, not null.
            return _m_RefData.MasterSkillDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new MasterSkillDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves _m_RefData and isLoaded as they were.
            if (buffer != null)
            {
                _m_RefData = MasterSkillDocTableData.GetRootAsMasterSkillDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
