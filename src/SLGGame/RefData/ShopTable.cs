/*
 * Offers key lookup of Shop rows stored in Shop.bytes. Unity calls Register before the first scene
 * loads to register the instance with CLRefDataModule. Init loads the FlatBuffers buffer.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ShopTable : IRefData
    {
        private static ShopTableData _m_RefData;

        private static string dataFile = "Shop.bytes";

        private static bool isLoaded = false;

        private static ShopTable _m_instace;

        public static Shop ShopsByKey(int _key)
        {
            // An unknown key yields default(Shop).
            return _m_RefData.ShopsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ShopTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // With no bytes, the method returns without a change and the flag stays false.
            if (buffer != null)
            {
                _m_RefData = ShopTableData.GetRootAsShopTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
