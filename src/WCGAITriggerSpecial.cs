/// <summary>
/// AI trigger named by a word.
/// </summary>
public class WCGAITriggerSpecial : _AWCGBasicAITrigger
{
    private string _m_special;

    public override EWCGAITriggerType triggerType { get { return EWCGAITriggerType.SPECIAL; } }

    public static WCGAITriggerSpecial read(string _infoStr)
    {
        var trigger = new WCGAITriggerSpecial();
        trigger._m_special = _infoStr;
        return trigger;
    }
}
