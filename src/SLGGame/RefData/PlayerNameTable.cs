/*
 * Exposes the rows of PlayerName.bytes by position. Unity runs Register before the first scene
 * loads to hand the instance to CLRefDataModule. Init then wraps the loaded bytes as a FlatBuffers
 * table, after which Count reflects the row total.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class PlayerNameTable : IRefData
    {
        private static PlayerNameTableData _m_RefData;

        private static string dataFile = "PlayerName.bytes";

        private static bool isLoaded = false;

        private static PlayerNameTable _m_instace;

        public static int Count
        {
            get
            {
                // Stays 0 when the file was not found, since isLoaded is never set in that case.
                return isLoaded ? _m_RefData.PlayerNamesLength : 0;
            }
        }

        public static PlayerName PlayerNames(int _index)
        {
            // The index must be within 0 to Count - 1; a null entry makes Value throw.
            return _m_RefData.PlayerNames(_index).Value;
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new PlayerNameTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = PlayerNameTableData.GetRootAsPlayerNameTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
