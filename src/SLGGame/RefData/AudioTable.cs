/*
 * Answers lookups into the Audio.bytes table: AudiosByKey returns a row and ContainsKey tells
 * whether one exists. Both work after Init has parsed the file.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class AudioTable : IRefData
    {
        private static AudioTableData _m_RefData;

        private static string dataFile = "Audio.bytes";

        private static bool isLoaded = false;

        private static AudioTable _m_instace;

        public static Audio AudiosByKey(int _key)
        {
            // Returns the default Audio for a key with no row; ContainsKey separates that case.
            return _m_RefData.AudiosByKey(_key).GetValueOrDefault();
        }

        public static bool ContainsKey(int _key)
        {
            // Short-circuits to false until isLoaded is set, so it can be called before the data
            // is ready.
            return isLoaded && _m_RefData.AudiosByKey(_key).HasValue;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new AudioTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = AudioTableData.GetRootAsAudioTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
