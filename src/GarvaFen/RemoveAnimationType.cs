/*
 * Two ways of removing an animation: REMOVE (0) or BLEND (1).
 */
namespace GarvaFen
{
    public enum RemoveAnimationType
    {
        REMOVE,
        BLEND,
    }
}
