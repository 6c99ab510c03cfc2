/*
 * Main-order dealer for order 1, passing 1 and 10 to its base; its constructor registers one
 * sub-dealer for each reply from 001_001 to 001_005, so those messages reach their handlers.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGLSMainDealer_001_LoginOp : ALBasicProtocolMainOrderDealer 
    {	
		public WCGLSMainDealer_001_LoginOp():base(1, 10)
		{
			
            regDealer (new WCGLSSubDealer_001_001_RetBasicInfo());
            regDealer (new WCGLSSubDealer_001_002_EnterGameRes());
			regDealer (new WCGLSSubDealer_001_003_CancelQueueRes());
			regDealer (new WCGLSSubDealer_001_004_EnterQueue());
			regDealer (new WCGLSSubDealer_001_005_RetQueueHeadIdx());
		}
	}
}
