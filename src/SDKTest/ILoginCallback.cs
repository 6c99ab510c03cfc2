/*
 * Login callback contract: a read-write UserName and SetAccountInfo taking a string.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;

namespace SDKTest
{
    /// <summary>
    /// 登录回调
    /// </summary>
    public interface ILoginCallback
    {
        string UserName { get; set; }
        void SetAccountInfo(string _accountInfo);
    }
}
