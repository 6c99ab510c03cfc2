/// <summary>
/// The game server's state in the PHP login config: while it is in maintenance only the whitelist logs in.
/// </summary>
public enum EWCGServerState
{
    NORMAL = 0,
    MAINTAIN = 1,
}
