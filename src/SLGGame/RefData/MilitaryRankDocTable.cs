/*
 * Serves MilitaryRankDoc rows by key from MilitaryRankDoc.bytes. Register hands an instance to
 * CLRefDataModule before scene load. Init then maps the file into the static fields that the
 * lookup reads.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class MilitaryRankDocTable : IRefData
    {
        private static MilitaryRankDocTableData _m_RefData;

        private static string dataFile = "MilitaryRankDoc.bytes";

        private static bool isLoaded = false;

        private static MilitaryRankDocTable _m_instace;

        public static MilitaryRankDoc MilitaryRankDocsByKey(int _key)
        {
            // An unknown key gives the default MilitaryRankDoc rather than null.
            return _m_RefData.MilitaryRankDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new MilitaryRankDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves both the table and isLoaded unchanged.
            if (buffer != null)
            {
                _m_RefData = MilitaryRankDocTableData.GetRootAsMilitaryRankDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
