/*
 * Restarts login by calling RetryLogin on the current login server client, if any.
 */
namespace SLGGame
{
    public partial class WCGGSClientListener
    {
        static partial void _restartLogin()
        {
            if (null != WCGLSClientListener.instance)
            {
                WCGLSClientListener.instance.RetryLogin();
            }
        }
    }
}
