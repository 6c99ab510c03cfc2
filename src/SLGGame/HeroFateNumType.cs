/*
 * Hero fate counts, each member's value equal to its number (0–4).
 */
namespace SLGGame
{
    using UnityEngine;
    
    public enum HeroFateNumType
    {
        None = 0,
        OneFate = 1,
        TwoFate = 2,
        ThreeFate = 3,
        FourFate = 4
    }
}
