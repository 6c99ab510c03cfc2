/// <summary>
/// The PHP login config (JSON): the PHP sign address of the login and config requests, the game's ids on
/// the PHP side, the server state, the oldest client version it serves, and the addresses of the pre-login notice and the remote resources.
/// </summary>
public class WCGPHPLoginConfig
{
    public EWCGServerState serverState;
    public string userSignUrl;
    public string channel;
    public string gameId;
    public int platformId;
    public string carrier;
    public string serverId;
    public bool isOpenPHPAD;
    public string minClientVersion;
    public string noticeUrl;
    public string resUrl;
}
