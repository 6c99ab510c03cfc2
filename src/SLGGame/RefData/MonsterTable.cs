/*
 * Looks up Monster rows by key in Monster.bytes. Unity calls Register before the first scene, and
 * Register hands an instance to CLRefDataModule. Init loads the table into the static state read
 * by MonstersByKey.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class MonsterTable : IRefData
    {
        private static MonsterTableData _m_RefData;

        private static string dataFile = "Monster.bytes";

        private static bool isLoaded = false;

        private static MonsterTable _m_instace;

        public static Monster MonstersByKey(int _key)
        {
            // A missing key yields the default Monster.
            return _m_RefData.MonstersByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new MonsterTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Without a buffer nothing is mapped, and isLoaded stays false.
            if (buffer != null)
            {
                _m_RefData = MonsterTableData.GetRootAsMonsterTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
