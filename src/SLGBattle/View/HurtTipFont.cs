/*
 * Hurt tip font entry: a tip category plus a details string.
 */
namespace SLGBattle.View
{

    public struct HurtTipFont
    {
        public EWCGSpecialHurtTipType HurtTipType;
        public string Details;
    }
}
