/*
 * Starts the JPush push-notification plugin when the object starts, then receives the plugin's
 * callbacks. Init is given this GameObject's name so that the native side can address its
 * callbacks to this object. Debug output is enabled according to the global isShowDebug setting.
 * Each callback logs its JSON or result string. Most of them also store that string in
 * DebugPart.jpushExport, so the debug panel shows whichever payload arrived last.
 */
using JPush;
using UnityEngine;
using XLua;

#pragma warning disable 0168 // variable declared but not used.
#pragma warning disable 0219 // variable assigned but not used.
#pragma warning disable 0414 // private field assigned but not used.

namespace SLGGame
{
    [Hotfix]
    public class JPushMono : MonoBehaviour
    {
        private void Start()
        {
            // Init must run before any callback can arrive. The methods below are reached by name
            // through these messages, which is why they can stay private.
            JPushBinding.Init(gameObject.name);
            JPushBinding.SetDebug(GarvaFen.ALSOGlobalSetting.Instance.isShowDebug);
        }

        #region 回调方法

        /// <summary>
        /// 收到自定义消息的回调方法
        /// </summary>
        /// <param name="jsonStr"></param>
        private void OnReceiveMessage(string jsonStr)
        {
            Debug.Log("recv----message-----" + jsonStr);
            DebugPart.jpushExport = jsonStr;
        }

        /// <summary>
        /// 收到通知的回调方法
        /// </summary>
        /// <param name="jsonStr"></param>
        private void OnReceiveNotification(string jsonStr)
        {
            // Unlike the other callbacks, a received notification is only logged and does not
            // replace jpushExport.
            Debug.Log("recv---notification---" + jsonStr);
        }

        /// <summary>
        /// 点击通知的回调方法
        /// </summary>
        /// <param name="jsonStr"></param>
        private void OnOpenNotification(string jsonStr)
        {
            Debug.Log("recv---openNotification---" + jsonStr);
            DebugPart.jpushExport = jsonStr;
        }

        /// <summary>
        /// 设置Tag相关权限信息设置结果的回调方法
        /// </summary>
        /// <param name="result"></param>
        private void OnJPushTagOperateResult(string result)
        {
            Debug.Log("JPush tag operate result: " + result);
            DebugPart.jpushExport = result;
        }

        /// <summary>
        /// 设置Alias相关权限结果的回调方法
        /// </summary>
        /// <param name="result"></param>
        private void OnJPushAliasOperateResult(string result)
        {
            Debug.Log("JPush alias operate result: " + result);
            DebugPart.jpushExport = result;
        }

        private void OnGetRegistrationId(string result)
        {
            Debug.Log("JPush on get registration Id: " + result);
            // The value is prefixed so it can be told apart from message and tag/alias results in
            // the shared jpushExport slot.
            DebugPart.jpushExport = "JPush on get registration Id: " + result;
        }

        #endregion
    }
}
