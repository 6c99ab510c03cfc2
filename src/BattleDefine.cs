/*
 * Parses text descriptions of AI targets, triggers, actions and effects into typed objects. Each
 * abstract base has static readers that pick a concrete subclass from an enum value and pass the
 * remaining text to that subclass's read method. Targets and actions also accept a combined
 * "TYPE:rest" string, where the text before the first colon names the enum member, matched
 * case-insensitively. Any type a reader does not map yields null instead of an object.
 */
using SLGGame;
using System;
using SLGGame.RefData;
using LitJson;
using SLGBattle;
using TrueSync;

// 【类型定义（AI目标基类）】
public abstract class _AWCGBasicAITar
{
    // 【字段/属性】
    protected Boolean _m_bInheritA = false;
    protected Boolean _m_bInheritB = false;
    /// <summary>
    /// Both inherit flags are written only by the string reader below; only the second has a public
    /// getter.
    /// </summary>
    public Boolean InheritB { get { return _m_bInheritB; } }
    public abstract EWCGAITarType tarType { get; }

    // 【成员方法】
    protected _AWCGBasicAITar() { }
    /// <summary>
    /// Splits at the first colon, so "special:abc" gives type SPECIAL and text "abc". The two flags
    /// are copied onto the result only when a subclass was actually built; a null result is
    /// returned as is.
    /// </summary>
    public static _AWCGBasicAITar readAITar(String _infoStr, Boolean _inheritBefore, Boolean _inherit)
    {
        var loco_indexOfCol = _infoStr.IndexOf(':');
        // IndexOf gives -1 when there is no colon and 0 when the string starts with one; both
        // leave no type name, so null is returned.
        if (0 >= loco_indexOfCol)
            return null;

        var loco_tarTypeStr = _infoStr.Substring(0, loco_indexOfCol);
        // A name that matches no member makes Enum.Parse throw an ArgumentException rather than
        // return null, so bad type text fails loudly here.
        var loco_tarTypeValue = Enum.Parse(typeof(EWCGAITarType), loco_tarTypeStr, true);
        EWCGAITarType loco_tarType = (EWCGAITarType)loco_tarTypeValue;
        var loco_infoStrV = _infoStr.Substring(loco_indexOfCol + 1);

        var loco_vle = readAITar(loco_tarType, loco_infoStrV);
        if (null != loco_vle)
        {
            loco_vle._m_bInheritA = _inheritBefore;
            loco_vle._m_bInheritB = _inherit;
        }
        return loco_vle;
    }
    /// <summary>
    /// Only NEAR_TAR_S_COND and SPECIAL are mapped; any other target type returns null.
    /// </summary>
    public static _AWCGBasicAITar readAITar(EWCGAITarType _tarType, String _infoStr)
    {
        if (EWCGAITarType.NEAR_TAR_S_COND == _tarType)
        {
            return WCGAITarNearestSCondition.read(_infoStr);
        }
        else if (EWCGAITarType.SPECIAL == _tarType)
        {
            return WCGAITarSpecial.read(_infoStr);
        }
        return null;
    }
}
// 【类型定义（AI触发器基类）】
public abstract class _AWCGBasicAITrigger
{
    public abstract EWCGAITriggerType triggerType { get; }

    // 【成员方法】
    protected _AWCGBasicAITrigger() { }
    /// <summary>
    /// Only SPECIAL builds a trigger; every other trigger type returns null.
    /// </summary>
    public static _AWCGBasicAITrigger readAITrigger(EWCGAITriggerType _triggerType, string _infoStr)
    {
        if (EWCGAITriggerType.SPECIAL == _triggerType)
        {
            return WCGAITriggerSpecial.read(_infoStr);
        }
        return null;
    }
}
// 【类型定义（AI行为基类）】
public abstract class _AWCGBasicAIAction
{
    // 【字段/属性】
    public abstract EWCGAIActionType actionType { get; }

    // 【成员方法】
    protected _AWCGBasicAIAction() { }
    /// <summary>
    /// Uses the same "TYPE:rest" split as the target reader, but sets no inherit flags. A missing
    /// or leading colon returns null, and an unknown type name throws.
    /// </summary>
    public static _AWCGBasicAIAction readAIAction(String _infoStr)
    {
        var loco_indexOfCol = _infoStr.IndexOf(':');
        if (0 >= loco_indexOfCol)
            return null;

        var loco_actTypeStr = _infoStr.Substring(0, loco_indexOfCol);
        var loco_actTypeValue = Enum.Parse(typeof(EWCGAIActionType), loco_actTypeStr, true);
        EWCGAIActionType loco_actType = (EWCGAIActionType)loco_actTypeValue;
        var loco_infoStrV = _infoStr.Substring(loco_indexOfCol + 1);

        return readAIAction(loco_actType, loco_infoStrV);
    }
    /// <summary>
    /// Only SPECIAL builds an action; other action types return null.
    /// </summary>
    public static _AWCGBasicAIAction readAIAction(EWCGAIActionType _actionType, String _infoStr)
    {
        if (EWCGAIActionType.SPECIAL == _actionType)
        {
            return WCGAIActionSpecial.read(_infoStr);
        }
        return null;
    }
}


// 【类型定义（效果类型基类）】
[Serializable]
public abstract class _AWCGEffectInfo
{
    // 【字段/属性】
    public abstract EWCGEffectType effectType { get; }


    // 【成员方法】
    protected _AWCGEffectInfo() { }
    /// <summary>
    /// Maps ten effect types to their subclass's readVariable. A type with no case falls through
    /// the switch to the null return below.
    /// </summary>
    public static _AWCGEffectInfo readEffectInfo(EWCGEffectType _effectType, String _infoStr)
    {
        switch (_effectType)
        {
            case EWCGEffectType.HEAL:
                return WCGEffectHeal.readVariable(_infoStr);
            case EWCGEffectType.DMG:
                return WCGEffectDmg.readVariable(_infoStr);
            case EWCGEffectType.RMV_SP:
                return WCGEffectRemoveSP.readVariable(_infoStr);
            case EWCGEffectType.ADD_SP:
                return WCGEffectAddSP.readVariable(_infoStr);
            case EWCGEffectType.ADD_BUF:
                return WCGEffectAddBuff.readVariable(_infoStr);
            case EWCGEffectType.DISPEL:
                return WCGEffectDispel.readVariable(_infoStr);
            case EWCGEffectType.PURIFY:
                return WCGEffectPurify.readVariable(_infoStr);
            case EWCGEffectType.DMG_HPPCT:
                return WCGEffectDmgHpPct.readVariable(_infoStr);
            case EWCGEffectType.PLAY_SFX:
                return WCGEffectPlaySfx.readVariable(_infoStr);
            case EWCGEffectType.INTERRUPT:
                return WCGEffectInterrupt.readVariable(_infoStr);

        }

        return null;
    }


}
