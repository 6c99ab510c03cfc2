/*
 * Holds the VIP rows read from the FlatBuffers file Vip.bytes. Register runs before the first
 * scene loads and hands an instance to CLRefDataModule, and that instance's Init reads the bytes
 * and maps the root table. Count reports 0 until that load succeeds.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class VipTable : IRefData
    {
        private static VipTableData _m_RefData;

        private static string dataFile = "Vip.bytes";

        private static bool isLoaded = false;

        private static VipTable _m_instace;

        public static int Count
        {
            get
            {
                return isLoaded ? _m_RefData.VipsLength : 0;
            }
        }

        public static Vip VipsByKey(int _key)
        {
            // Unlike Count, this does not check isLoaded. A key with no row yields a default Vip,
            // not null.
            return _m_RefData.VipsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new VipTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // A null buffer leaves isLoaded false, so Count stays 0 and a later Init can try
            // again.
            if (buffer != null)
            {
                _m_RefData = VipTableData.GetRootAsVipTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
