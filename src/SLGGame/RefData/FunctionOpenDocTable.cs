/*
 * Gives keyed lookups into the FunctionOpenDoc binary table. It is registered with CLRefDataModule
 * before the first scene loads and filled when Init is called.
 */
using FlatBuffers;

namespace SLGGame.RefData
{
    public class FunctionOpenDocTable : IRefData
    {
        private static FunctionOpenDocTableData _m_RefData;

        private static string dataFile = "FunctionOpenDoc.bytes";

        private static bool isLoaded = false;

        private static FunctionOpenDocTable _m_instace;

        public static FunctionOpenDoc FunctionOpenDocsByKey(int _key)
        {
            // A missing key yields a default FunctionOpenDoc, not an error.
            return _m_RefData.FunctionOpenDocsByKey(_key).GetValueOrDefault();
        }

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new FunctionOpenDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // When the module returns null, isLoaded stays false and _m_RefData is left as it was.
            if (buffer != null)
            {
                // The byte array is wrapped, not parsed, so each lookup reads its entries from the
                // buffer when called.
                _m_RefData = FunctionOpenDocTableData.GetRootAsFunctionOpenDocTableData(new ByteBuffer(buffer));
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }
}
