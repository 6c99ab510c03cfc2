/*
 * Answers key lookups and presence checks on the GrandMapSurface.bytes table. Register hands an
 * instance to CLRefDataModule before the first scene. Init maps the bytes into the static
 * _m_RefData, and sets isLoaded once that mapping succeeds.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class GrandMapSurfaceTable : IRefData
    {
        private static GrandMapSurfaceTableData _m_RefData;

        private static string dataFile = "GrandMapSurface.bytes";

        private static bool isLoaded = false;

        private static GrandMapSurfaceTable _m_instace;

        public static GrandMapSurface GrandMapSurfacesByKey(int _key)
        {
            // A missing key yields the default GrandMapSurface, which looks the same as an empty
            // row. ContainsKey separates the two cases.
            return _m_RefData.GrandMapSurfacesByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // This is false whenever the file has not been loaded, whatever the key.
            return isLoaded && _m_RefData.GrandMapSurfacesByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GrandMapSurfaceTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = GrandMapSurfaceTableData.GetRootAsGrandMapSurfaceTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
