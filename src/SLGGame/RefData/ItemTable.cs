/*
 * Looks up Item rows by key in Item.bytes. Register, run by Unity before the first scene, hands an
 * instance to CLRefDataModule. Init loads the table into the static state read by ItemsByKey.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ItemTable : IRefData
    {
        private static ItemTableData _m_RefData;

        private static string dataFile = "Item.bytes";

        private static bool isLoaded = false;

        private static ItemTable _m_instace;

        public static Item ItemsByKey(int _key)
        {
            // A missing key gives the default Item instead of null.
            return _m_RefData.ItemsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ItemTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // The table is mapped, and isLoaded set, only when a buffer comes back.
            if (buffer != null)
            {
                _m_RefData = ItemTableData.GetRootAsItemTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
