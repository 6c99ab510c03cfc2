namespace SLGGame
{
    /// <summary>
    /// A local account under its other name: it is a WCGAccountInfo.
    /// </summary>
    public class LANRARIAAccountInfo : WCGAccountInfo
    {
        public LANRARIAAccountInfo()
        {
        }

        public LANRARIAAccountInfo(string _userName, string _password, string _playerInfo = "")
            : base(_userName, _password, _playerInfo)
        {
        }
    }
}
