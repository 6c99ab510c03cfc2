using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 024 of the game server: tasks.
    /// </summary>
    public class WCGSGMainDealer_024_TaskOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_024_TaskOp()
            : base(24, 10)
        {
            regDealer(new GSSubDealer_024_001_TaskListRes());
        }
    }
}
