/*
 * Loads Bullet.bytes as a FlatBuffers table and looks up bullet rows by key after CLRefDataModule
 * has run Init.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BulletTable : IRefData
    {
        private static BulletTableData _m_RefData;

        private static string dataFile = "Bullet.bytes";

        private static bool isLoaded = false;

        private static BulletTable _m_instace;

        public static Bullet BulletsByKey(int _key)
        {
            // Gives the default Bullet when _key has no row.
            return _m_RefData.BulletsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            // The instance is created once here; lookups use the static fields, not this instance.
            _m_instace = new BulletTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = BulletTableData.GetRootAsBulletTableData(new ByteBuffer(buffer));
                // Marks the table loaded only after the root has been read from the buffer.
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
