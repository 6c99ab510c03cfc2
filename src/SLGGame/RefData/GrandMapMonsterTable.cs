/*
 * Provides GrandMapMonster rows from GrandMapMonster.bytes by index and by key. The static
 * Register, run by Unity before the first scene, gives CLRefDataModule an instance. That
 * instance's Init loads the table into the static fields shared by Count and both lookups.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapMonsterTable : IRefData
    {
        private static GrandMapMonsterTableData _m_RefData;

        private static string dataFile = "GrandMapMonster.bytes";

        private static bool isLoaded = false;

        private static GrandMapMonsterTable _m_instace;

        public static int Count
        {
            get
            {
                // Until isLoaded is set this is 0. For example, a table of 12 rows reports 12 only
                // after LoadData succeeds.
                return isLoaded ? _m_RefData.GrandMapMonstersLength : 0;
            }
        }

        public static GrandMapMonster GrandMapMonsters(int _index)
        {
            // Takes an index from 0 to Count-1. Value throws InvalidOperationException when the
            // entry is empty.
            return _m_RefData.GrandMapMonsters(_index).Value;
        }

        public static GrandMapMonster GrandMapMonstersByKey(int _key)
        {
            // Gives the default GrandMapMonster for an unknown key.
            return _m_RefData.GrandMapMonstersByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapMonsterTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GrandMapMonsterTableData.GetRootAsGrandMapMonsterTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
