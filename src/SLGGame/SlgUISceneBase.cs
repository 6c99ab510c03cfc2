using UnityEngine;
using GarvaFen;
using XLua;
namespace SLGGame
{
    /// <summary>
    /// 场景脚本模块类
    /// </summary>
    [Hotfix]
    public class SlgUISceneBase : MonoBehaviour
    {
        /// <summary>
        /// 初始化参数
        /// </summary>
        void Start()
        {
        }

        /// <summary>
        /// 循环函数每帧执行
        /// </summary>
        void Update()
        {

        }
    }
}
