/*
 * Reads ArmyApparatus.bytes through CLRefDataModule and answers lookups by key from the parsed
 * FlatBuffers root. Registration happens before the first scene, and parsing waits for Init.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class ArmyApparatusTable : IRefData
    {
        private static ArmyApparatusTableData _m_RefData;

        private static string dataFile = "ArmyApparatus.bytes";

        private static bool isLoaded = false;

        /// <summary>
        /// This is the one object handed to the module; all lookups use the static fields.
        /// </summary>
        private static ArmyApparatusTable _m_instace;

        /// <summary>
        /// A key without a row yields the default ArmyApparatus value.
        /// </summary>
        public static ArmyApparatus ArmyApparatussByKey(int _key)
        {
            return _m_RefData.ArmyApparatussByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new ArmyApparatusTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (buffer != null)
            {
                _m_RefData = ArmyApparatusTableData.GetRootAsArmyApparatusTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
