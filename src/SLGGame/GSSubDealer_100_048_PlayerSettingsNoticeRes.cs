using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_048 PlayerSettingsNoticeRes: SettingMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_048_PlayerSettingsNoticeRes : WCGSubDealer<GC2GS_100_048_PlayerSettingsNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_048_PlayerSettingsNoticeRes _msg)
        {
            // The message goes unchanged to the SettingMgr singleton; this dealer keeps no state
            // of its own.
            Singleton<SettingMgr>.instance.Recv_100_048_PlayerSettingsNoticeRes(_msg);
        }
    }
}
