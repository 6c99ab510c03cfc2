using GC2GS.p013_MainCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 013_010 a player's prosperity and its maximum: the tile menu of his city shows it (GET_PLAYER_PROSPERITY).
    /// </summary>
    [Hotfix]
    public class GSSubDealer_013_010_UserProsperityRes : WCGSubDealer<GC2GS_013_010_UserProsperityRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_013_010_UserProsperityRes _msg)
        {
            SlgMsgUserProsperity info = new SlgMsgUserProsperity();
            info.curValue = _msg.getCurValue();
            info.totalValue = _msg.getMaxValue();
            SlgMsgSend.SendMsg(SlgMsgType.GET_PLAYER_PROSPERITY, info);
        }
    }
}
