/*
 * Loads MonsterTeam.bytes as a FlatBuffers table and offers lookup by integer key. Unity runs
 * Register before the first scene loads, and Register hands the single instance to
 * CLRefDataModule. Init then reads the bytes and wraps them in place.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class MonsterTeamTable : IRefData
    {
        private static MonsterTeamTableData _m_RefData;

        private static string dataFile = "MonsterTeam.bytes";

        private static bool isLoaded = false;

        private static MonsterTeamTable _m_instace;

        public static MonsterTeam MonsterTeamsByKey(int _key)
        {
            // A missing key yields default(MonsterTeam) instead of an exception.
            return _m_RefData.MonsterTeamsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new MonsterTeamTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = MonsterTeamTableData.GetRootAsMonsterTeamTableData(new ByteBuffer(buffer));
                // Set only when bytes were found; a null buffer leaves the table unloaded.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
