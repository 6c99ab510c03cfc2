/*
 * Exposes the AttackCity.bytes table by position rather than by key. Count gives the number of
 * rows and AttackCitys the row at an index, both from the root parsed on Init.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class AttackCityTable : IRefData
    {
        private static AttackCityTableData _m_RefData;

        private static string dataFile = "AttackCity.bytes";

        private static bool isLoaded = false;

        private static AttackCityTable _m_instace;

        public static int Count
        {
            get
            {
                // This is zero until the file has loaded, so index loops stay empty when the file
                // was missing.
                return isLoaded ? _m_RefData.AttackCitysLength : 0;
            }
        }

        public static AttackCity AttackCitys(int _index)
        {
            // .Value throws InvalidOperationException when no row exists at _index, so keep _index
            // below Count.
            return _m_RefData.AttackCitys(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new AttackCityTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = AttackCityTableData.GetRootAsAttackCityTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
