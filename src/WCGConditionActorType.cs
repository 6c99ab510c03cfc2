using System;

/// <summary>
/// Whether the actor's type is one of a set, written "ACT_TYPE:HERO|NORMAL" or as the bit mask
/// (bit 1 &lt;&lt; type) in a number.
/// </summary>
public class WCGConditionActorType : _AWCGBasicSingleCondition
{
    private int _m_iActorType;

    public int ActorType { get { return _m_iActorType; } }

    public override EWCGSingleConditionType conditionType { get { return EWCGSingleConditionType.ACT_TYPE; } }

    public static WCGConditionActorType read(string _str)
    {
        var cond = new WCGConditionActorType();
        if (int.TryParse(_str.Trim(), out cond._m_iActorType))
        {
            return cond;
        }
        foreach (var name in _str.Split('|'))
        {
            SLGGame.RefData.EnumActorType type;
            if (!Enum.TryParse(name.Trim(), true, out type))
            {
                return null;
            }
            cond._m_iActorType |= 1 << (int)type;
        }
        return cond;
    }
}
