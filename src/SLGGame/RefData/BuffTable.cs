/*
 * Loads Buff.bytes and returns buff rows by key; Register enrolls the instance and the module's
 * Init reads the file.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class BuffTable : IRefData
    {
        private static BuffTableData _m_RefData;

        private static string dataFile = "Buff.bytes";

        private static bool isLoaded = false;

        private static BuffTable _m_instace;

        public static Buff BuffsByKey(int _key)
        {
            // Missing keys give the default Buff value rather than an exception.
            return _m_RefData.BuffsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            // Unity runs Register before the first scene; AddRefData ignores a second add of the
            // same instance.
            _m_instace = new BuffTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = BuffTableData.GetRootAsBuffTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
