/*
 * Returns SpeedUp rows by key from SpeedUp.bytes. Unity invokes Register before scene load, and
 * Register adds the instance to CLRefDataModule. Init loads the FlatBuffers buffer.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class SpeedUpTable : IRefData
    {
        private static SpeedUpTableData _m_RefData;

        private static string dataFile = "SpeedUp.bytes";

        /// <summary>
        /// Becomes true only after LoadData has found bytes.
        /// </summary>
        private static bool isLoaded = false;

        private static SpeedUpTable _m_instace;

        public static SpeedUp SpeedUpsByKey(int _key)
        {
            // A missing key yields default(SpeedUp).
            return _m_RefData.SpeedUpsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new SpeedUpTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // Only non-null bytes are wrapped; otherwise nothing changes.
            if (buffer != null)
            {
                _m_RefData = SpeedUpTableData.GetRootAsSpeedUpTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
