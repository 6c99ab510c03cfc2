/*
 * Serves MasterIconDoc rows by key from MasterIconDoc.bytes. Unity calls Register before the first
 * scene to hand an instance to CLRefDataModule. Init maps the file into the static table that the
 * lookup reads.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class MasterIconDocTable : IRefData
    {
        private static MasterIconDocTableData _m_RefData;

        private static string dataFile = "MasterIconDoc.bytes";

        private static bool isLoaded = false;

        private static MasterIconDocTable _m_instace;

        public static MasterIconDoc MasterIconDocsByKey(int _key)
        {
            // A missing key returns the default MasterIconDoc.
            return _m_RefData.MasterIconDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new MasterIconDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer skips mapping and leaves isLoaded false.
            if (buffer != null)
            {
                _m_RefData = MasterIconDocTableData.GetRootAsMasterIconDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
