/*
 * Registered for the 001_003 cancel-queue reply; its handler takes no action, so the message has
 * no further effect.
 */
using ALBasicProtocolPack;
using WCGLS2GC.p001_BasicOp;

namespace SLGGame {

	/// <summary>
	/// 001_003 CancelQueueRes
	/// </summary>
	public class WCGLSSubDealer_001_003_CancelQueueRes : WCGSubDealer<WCGLS2GC_001_003_CancelQueueRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_003_CancelQueueRes _msg)
		{
		}
	}
}
