/*
 * Connects server message group 28 to its handlers. The constructor gives the base class the group
 * number 28 and a second value, 10, then passes seven sub-dealers to regDealer.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 028 of the game server: activities.
    /// </summary>
    public class WCGSGMainDealer_028_ActivityOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_028_ActivityOp()
            : base(28, 10)
        {
            // The sub-order numbers in these class names run from 001 to 007 with no gap.
            regDealer(new GSSubDealer_028_001_ActivitySummaryInfoRes());
            regDealer(new GSSubDealer_028_002_ActicityInfernalInfoRes());
            regDealer(new GSSubDealer_028_003_ActicitySingleInfoRes());
            regDealer(new GSSubDealer_028_004_ActicitySummaryInfoAddRes());
            regDealer(new GSSubDealer_028_005_ActicitySummaryInfoDelRes());
            regDealer(new GSSubDealer_028_006_ActicityClickRes());
            regDealer(new GSSubDealer_028_007_ActicityHuntInfoRes());
        }
    }
}
