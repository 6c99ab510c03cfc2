/*
 * Queue kinds: None at 0, then Investigation through Marching at 10.
 */
namespace SLGGame
{
    public enum QueueType
    {
        None = 0,
        Investigation,
        Building,
        Recruiting,
        MagicRecruiting,
        Curing,
        Science,
        Apparatus,
        Astrology,
        WallHp,
        Marching
    }
}
