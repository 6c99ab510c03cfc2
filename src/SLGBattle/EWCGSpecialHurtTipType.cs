/*
 * Special hurt tip kinds passed to IGameView.WoundView, None at 0 through MISS at 11.
 */
namespace SLGBattle
{
    public enum EWCGSpecialHurtTipType
    {
        None,
        Skill,
        CRIT,
        DODGE,
        BECrit,
        BEDODGE,
        HEAL,
        ADDANGER,
        REDUCEANGER,
        IMMUNE,
        Attack,
        MISS,
    }
}
