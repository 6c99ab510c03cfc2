/*
 * Turns one condition string into a condition object. The text before the first colon picks an
 * EWCGSingleConditionType by name, and the rest goes to that type's reader. A type the switch does
 * not list gives null.
 */
using System;

/// <summary>
/// One AI condition, written "TYPE:arguments" (the type name is matched without regard to case).
/// </summary>
public abstract class _AWCGBasicSingleCondition
{
    public abstract EWCGSingleConditionType conditionType { get; }

    protected _AWCGBasicSingleCondition() { }

    /// <summary>
    /// Returns null for text without a type or with arguments its type cannot read.
    /// </summary>
    public static _AWCGBasicSingleCondition readCondition(string _infoStr)
    {
        if (string.IsNullOrEmpty(_infoStr))
        {
            return null;
        }
        int col = _infoStr.IndexOf(':');
        string typeStr = col < 0 ? _infoStr : _infoStr.Substring(0, col);
        // With no colon, the whole text is the type and args is empty. "V_RNG:1:5" gives type
        // "V_RNG" and args "1:5", which the V_RNG case splits into "1" and "5".
        string args = col < 0 ? string.Empty : _infoStr.Substring(col + 1);
        EWCGSingleConditionType type;
        // Enum.TryParse also accepts a numeric string, and such a value still gives null unless it
        // equals a handled member.
        if (!Enum.TryParse(typeStr.Trim(), true, out type))
        {
            return null;
        }
        switch (type)
        {
            case EWCGSingleConditionType.BattleGround_Formation_Pos:
                return new WCGConditionMoveToPos(readBool(args));
            case EWCGSingleConditionType.BattleGround_TEAM_RESERVEPOS:
                return new WCGConditionBattleTeamReservePos(readBool(args));
            case EWCGSingleConditionType.BattleGround_TEAM_DEATH:
                return new WCGConditionBattleGroundTeamDeath(readBool(args));
            case EWCGSingleConditionType.V_RNG:
                {
                    string[] parts = args.Split(':');
                    return parts.Length < 2 ? null : new WCGConditionValueRange(new WCGIntRange(parts[0], parts[1]));
                }
            case EWCGSingleConditionType.ACT_TYPE:
                return WCGConditionActorType.read(args);
        }
        return null;
    }

    protected static bool readBool(string _str)
    {
        _str = _str.Trim();
        // Only "1" or "true" in any case reads as true, and any other text, empty included, reads
        // as false.
        return _str == "1" || _str.Equals("true", StringComparison.OrdinalIgnoreCase);
    }
}
