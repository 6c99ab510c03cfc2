namespace SLGGame
{
    /// <summary>
    /// The account manager under its other name: its members reach WCGAccountMgr.instance.
    /// </summary>
    public class LANRARIAAccountMgr
    {
        public long UID
        {
            get { return WCGAccountMgr.instance.UID; }
            set { WCGAccountMgr.instance.UID = value; }
        }
    }
}
