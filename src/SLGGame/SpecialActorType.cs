/*
 * Tags a special actor as None, Actor or Building, with values 0 to 2.
 */
using DG.Tweening;
namespace SLGGame
{
    public enum SpecialActorType
    {
        None =0,
        Actor = 1,
        Building = 2,
    }
}
