namespace SLGGame
{
    /// <summary>
    /// Dispatcher of the game server's messages: one main dealer for each message group. Each group is
    /// registered from its own file (WCGGSProtocolDispather.NNN.cs), so a group whose dealers are not in the
    /// build leaves the others working.
    /// </summary>
    public partial class WCGGSProtocolDispather : ALBasicProtocolPack.ALBasicProtocolDispather
    {
        public WCGGSProtocolDispather()
            : base()
        {
            _regBasicOp();
            _regWorldCityOp();
            _regOtherOp();
            _regGuildOp();
            _regMailOp();
            _regGarrisonTeamOp();
            _regMainCityOp();
            _regLevelOp();
            _regTaskOp();
            _regActivityOp();
            _regGiftOp();
            _regNoticeOp();
        }

        partial void _regBasicOp();
        partial void _regWorldCityOp();
        partial void _regOtherOp();
        partial void _regGuildOp();
        partial void _regMailOp();
        partial void _regGarrisonTeamOp();
        partial void _regMainCityOp();
        partial void _regLevelOp();
        partial void _regTaskOp();
        partial void _regActivityOp();
        partial void _regGiftOp();
        partial void _regNoticeOp();
    }
}
