/*
 * Battle sides; Player is an alias sharing Attacker's value 0.
 */
namespace SLGBattle
{

    public enum Comp
    {
        Attacker,
        Defender,
        Player = Attacker
    }
}
