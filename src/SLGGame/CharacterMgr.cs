namespace SLGGame
{
    /// <summary>
    /// The player's character; its id is the account's uid from the login server.
    /// </summary>
    public class CharacterMgr : Singleton<CharacterMgr>
    {
        public long PlayerId { get; set; }

        public void SetPlayerID()
        {
            PlayerId = WCGAccountMgr.instance.UID;
        }
    }
}
