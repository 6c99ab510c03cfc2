/// <summary>
/// AI target named by a word.
/// </summary>
public class WCGAITarSpecial : _AWCGBasicAITar
{
    private string _m_special;

    public override EWCGAITarType tarType { get { return EWCGAITarType.SPECIAL; } }

    public static WCGAITarSpecial read(string _infoStr)
    {
        var tar = new WCGAITarSpecial();
        tar._m_special = _infoStr;
        return tar;
    }
}
