/*
 * Offers the ArtFont.bytes table by key, plus a Count of its rows. Both read from the FlatBuffers
 * root that Init parses after Register enrolls the instance.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ArtFontTable : IRefData
    {
        private static ArtFontTableData _m_RefData;

        private static string dataFile = "ArtFont.bytes";

        private static bool isLoaded = false;

        private static ArtFontTable _m_instace;

        public static int Count
        {
            get
            {
                // Reports 0 until the file has loaded, so loops bounded by Count run no times on a
                // missing file.
                return isLoaded ? _m_RefData.ArtFontsLength : 0;
            }
        }

        public static ArtFont ArtFontsByKey(int _key)
        {
            // Gives the default ArtFont when _key has no row.
            return _m_RefData.ArtFontsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ArtFontTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ArtFontTableData.GetRootAsArtFontTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
