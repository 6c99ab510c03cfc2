/*
 * Registered for the 001_005 queue head index reply; its handler takes no action, so the message
 * has no further effect.
 */
using ALBasicProtocolPack;
using WCGLS2GC.p001_BasicOp;

namespace SLGGame {

	/// <summary>
	/// 001_005 RetQueueHeadIdx
	/// </summary>
	public class WCGLSSubDealer_001_005_RetQueueHeadIdx : WCGSubDealer<WCGLS2GC_001_005_RetQueueHeadIdx>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_005_RetQueueHeadIdx _msg)
		{
		}
	}
}
