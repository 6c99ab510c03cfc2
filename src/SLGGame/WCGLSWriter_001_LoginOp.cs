/*
 * Static factories for the basic-info and enter-game requests to the login server; each call
 * builds a new request object and sets none of its fields.
 */
using ALBasicProtocolPack;
using WCGGC2LS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the login server's 001 requests.
    /// </summary>
    public class WCGLSWriter_001_LoginOp
    {
        public static _IALProtocolStructure make_001_001_ReqBasicInfo()
        {
            return new WCGGC2LS_001_001_ReqBasicInfo();
        }

        public static _IALProtocolStructure make_001_002_EnterGame()
        {
            return new WCGGC2LS_001_002_EnterGame();
        }
    }
}
