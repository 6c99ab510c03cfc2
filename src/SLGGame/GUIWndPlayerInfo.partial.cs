/*
 * Holds the player info bar's state: the tip click processor, the diamond and gold pulse effects,
 * the VIP and experience table rows, and the keys and times for recovering one or all energy, war
 * tokens and hunt tokens.
 */
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GUIWndPlayerInfo
    {
        private ScreenClickActionProcessor goTipActionProcessor;
        private HeartBeatScale diamondHeart;
        private HeartBeatScale goldHeart;
        private Vip vipData;
        private PlayerExp playerData;

        private string RecoverWarTokenOneKey;
        private string RecoverWarTokenAllKey;
        private string RecoverEnergyOneKey;
        private string RecoverEnergyTokeAllKey;
        private string RecoverHuntTokenOneKey;
        private string RecoverHuntTokenAllKey;

        private int energyOneTime;
        private int energyAllTime;
        private int warTokenOneTime;
        private int warTokenAllTime;
        private int huntTokenOneTime;
        private int huntTokenAllTime;
    }
}
