/*
 * Loads a FlatBuffers-encoded General table at startup. Before the first scene loads, Register
 * creates an instance and hands it to CLRefDataModule, whose call to Init runs LoadData. LoadData
 * fetches the bytes, wraps them in a ByteBuffer and stores the root so Instance can return it.
 */
using Entitas;
using FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
    public class GeneralTable : IRefData
    {
        private static General _m_RefData;

        private static General _m_FakeData;

        private static string dataFile = "General.bytes";

        private static bool isLoaded = false;

        public static bool IsLoaded { get { return isLoaded; } }

        private static GeneralTable _m_instace;

        /// <summary>
        /// Returns null until a load has succeeded, so callers should check IsLoaded first.
        /// </summary>
        public static General Instance
        {
            get
            {
                return _m_RefData;
            }
        }
        public GeneralTable()
        {
        }

        /// <summary>
        /// 注册刷新函数到委托，让BaseData在需要的时候去加载外部数据文件
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GeneralTable();
            CLRefDataModule.AddRefData(_m_instace);
        }
        private static void LoadData()
        {
            var buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
            // If no bytes come back, _m_RefData and isLoaded keep their earlier values.
            if (buffer != null)
            {
                var byteBuffer = new ByteBuffer(buffer);
                _m_RefData = General.GetRootAsGeneral(byteBuffer);
                isLoaded = true;
            }
        }

        public void Init()
        {
            LoadData();
        }
    }


}
