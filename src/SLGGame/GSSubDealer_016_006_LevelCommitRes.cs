using GC2GS.p016_LevelOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 016_006 LevelCommitRes: LevelMgr keeps what the win gave and calls back the level's commit.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_016_006_LevelCommitRes : WCGSubDealer<GC2GS_016_006_LevelCommitRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_016_006_LevelCommitRes _msg)
        {
            Singleton<LevelMgr>.instance.Recv_016_006_LevelCommitRes(_msg);
        }
    }
}
