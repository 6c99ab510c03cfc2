/// <summary>
/// AI target: the nearest actor that meets a condition.
/// </summary>
public class WCGAITarNearestSCondition : _AWCGBasicAITar
{
    private _AWCGBasicSingleCondition _m_condition;

    public override EWCGAITarType tarType { get { return EWCGAITarType.NEAR_TAR_S_COND; } }

    public static WCGAITarNearestSCondition read(string _infoStr)
    {
        var tar = new WCGAITarNearestSCondition();
        tar._m_condition = _AWCGBasicSingleCondition.readCondition(_infoStr);
        return tar;
    }
}
