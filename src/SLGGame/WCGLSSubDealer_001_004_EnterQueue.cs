/*
 * Registered for the 001_004 enter-queue message; its handler takes no action, so the message has
 * no further effect.
 */
using ALBasicProtocolPack;
using WCGLS2GC.p001_BasicOp;

namespace SLGGame {

	/// <summary>
	/// 001_004 EnterQueue
	/// </summary>
	public class WCGLSSubDealer_001_004_EnterQueue : WCGSubDealer<WCGLS2GC_001_004_EnterQueue>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_004_EnterQueue _msg)
		{
		}
	}
}
