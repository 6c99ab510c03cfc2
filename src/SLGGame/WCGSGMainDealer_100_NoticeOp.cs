/*
 * Builds the dealer for main protocol number 100, the server's notice group. Its constructor
 * registers one sub-dealer object per notice type with the base main-order dealer. The set of
 * handled notices is therefore fixed once this object is constructed, since nothing else here
 * registers or removes a dealer. A new notice type needs its own sub-dealer class plus a regDealer
 * line in this list.
 */
using ALBasicProtocolPack;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Adds no fields or methods of its own, so the constructor's registration list is the whole of
    /// its behaviour.
    /// </summary>
    public class WCGSGMainDealer_100_NoticeOp : ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// Passes 100, the number shared by every registered class name, and 51, which equals the
        /// highest sub-number registered below (051).
        /// </summary>
        public WCGSGMainDealer_100_NoticeOp()
             : base(100, 51)
        {
            // Sub-numbers 010 and 011 have no dealer here, so those notices reach no handler of
            // this dealer; add a regDealer line when a new notice class is written.
            regDealer(new GSSubDealer_100_001_UpgradeSuccessNotify());
            // Registrations run in ascending sub-number order, so a new notice can be placed by
            // its number.
            regDealer(new GSSubDealer_100_002_GainNewItemNotice());
            regDealer(new GSSubDealer_100_003_RecruitSucNotice());
            regDealer(new GSSubDealer_100_004_CureSucNotice());
            regDealer(new GSSubDealer_100_005_UserResNotice());
            regDealer(new GSSubDealer_100_006_DeleteItemNotice());
            regDealer(new GSSubDealer_100_007_CreateSuccessNotify());
            regDealer(new GSSubDealer_100_008_ActorInfoNoticeRes());
            regDealer(new GSSubDealer_100_009_TeamInfoNoticeRes());
            regDealer(new GSSubDealer_100_012_UserExpNotice());
            regDealer(new GSSubDealer_100_013_UserVipNotice());
            regDealer(new GSSubDealer_100_014_EnergyNotice());
            regDealer(new GSSubDealer_100_015_WarTokenNotice());
            regDealer(new GSSubDealer_100_016_PlayerGuildIdChangeRes());
            regDealer(new GSSubDealer_100_017_MailNotice());
            regDealer(new GSSubDealer_100_018_ApparatusUpSucNoticeRes());
            regDealer(new GSSubDealer_100_019_GroupUpNoticeRes());
            regDealer(new GSSubDealer_100_020_ProsperityNoticeRes());
            regDealer(new GSSubDealer_100_021_ScienceUpSucNoticeRes());
            regDealer(new GSSubDealer_100_022_PassiveEffectInfosNoticeRes());
            regDealer(new GSSubDealer_100_023_AstrologyUpSucNoticeRes());
            regDealer(new GSSubDealer_100_024_DailyRecordNoticeRes());
            regDealer(new GSSubDealer_100_025_CrystalRestoreNoticeRes());
            regDealer(new GSSubDealer_100_026_CityWallRestoreNoticeRes());
            regDealer(new GSSubDealer_100_027_SoldierNoticeRes());
            regDealer(new GSSubDealer_100_028_TimerInfoNoticeRes());
            regDealer(new GSSubDealer_100_029_HuntTokenNotice());
            regDealer(new GSSubDealer_100_030_UpdateTaskNoticeRes());
            regDealer(new GSSubDealer_100_031_UpdateActivityBoxNoticeRes());
            regDealer(new GSSubDealer_100_032_StrengthScoreNoticeRes());
            regDealer(new GSSubDealer_100_033_BldgPositionNoticeRes());
            regDealer(new GSSubDealer_100_034_AreaListNoticeRes());
            regDealer(new GSSubDealer_100_035_NoticeDailyResetRes());
            regDealer(new GSSubDealer_100_036_MilitaryRankNoticeRes());
            regDealer(new GSSubDealer_100_037_GarrisonInfoNoticeRes());
            regDealer(new GSSubDealer_100_038_GiftInfoNoticeRes());
            regDealer(new GSSubDealer_100_039_ChapterTaskInfoNoticeRes());
            regDealer(new GSSubDealer_100_040_TutorialTaskNoticeRes());
            regDealer(new GSSubDealer_100_041_BuyGiftNoticeRes());
            regDealer(new GSSubDealer_100_042_MailUpdateNoticeRes());
            regDealer(new GSSubDealer_100_043_UnlockTowerNoticeRes());
            regDealer(new GSSubDealer_100_044_MainLineTaskListNoticeRes());
            regDealer(new GSSubDealer_100_045_LimitRankInfoNoticeRes());
            regDealer(new GSSubDealer_100_046_TaskActivityValueNoticeRes());
            regDealer(new GSSubDealer_100_047_MarqueeNotice());
            regDealer(new GSSubDealer_100_048_PlayerSettingsNoticeRes());
            regDealer(new GSSubDealer_100_049_CastleExtinguishNoticeRes());
            regDealer(new GSSubDealer_100_050_OtherCastleFireNoticeRes());
            // With 051 last, the list holds 49 registrations: nine from 001 to 009 and forty from
            // 012 to 051.
            regDealer(new GSSubDealer_100_051_BannedChatNoticeRes());
        }
    }
}
