/*
 * Keeps the AstrologyDoc.bytes table and returns its rows by key once CLRefDataModule's Init has
 * made this table read and parse the file.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class AstrologyDocTable : IRefData
    {
        private static AstrologyDocTableData _m_RefData;

        private static string dataFile = "AstrologyDoc.bytes";

        private static bool isLoaded = false;

        private static AstrologyDocTable _m_instace;

        public static AstrologyDoc AstrologyDocsByKey(int _key)
        {
            // Unknown keys give the default AstrologyDoc rather than failing.
            return _m_RefData.AstrologyDocsByKey(_key).GetValueOrDefault();
        }

        /// <summary>
        /// Unity calls Register before the first scene loads, and that call is what enrolls the
        /// table with the module.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new AstrologyDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = AstrologyDocTableData.GetRootAsAstrologyDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
