using System;

/// <summary>
/// An AI action named by an EWCGAIActionSpecialType word ("SPECIAL:DEFAULT_ATK_OK").
/// </summary>
public class WCGAIActionSpecial : _AWCGBasicAIAction
{
    private EWCGAIActionSpecialType _m_specialType;

    public override EWCGAIActionType actionType { get { return EWCGAIActionType.SPECIAL; } }

    public EWCGAIActionSpecialType GetSpecialType()
    {
        return _m_specialType;
    }

    /// <summary>
    /// An unknown word gives null, so the node has no action.
    /// </summary>
    public static WCGAIActionSpecial read(string _infoStr)
    {
        EWCGAIActionSpecialType type;
        if (!Enum.TryParse(_infoStr.Trim(), true, out type))
        {
            return null;
        }
        var action = new WCGAIActionSpecial();
        action._m_specialType = type;
        return action;
    }
}
