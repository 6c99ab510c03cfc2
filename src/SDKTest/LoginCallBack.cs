/*
 * Base for SDK login handlers; the private parameterless constructor forces subclasses to supply
 * the ILoginCallback.
 */
using LitJson;

using UnityEngine;

namespace SDKTest
{
    class LoginCallBack
    {
        protected ILoginCallback _mLoginCallBackInterface;

        LoginCallBack() { }
        public LoginCallBack(ILoginCallback _mCallback)
        {
            _mLoginCallBackInterface = _mCallback;
        }
    }
}
