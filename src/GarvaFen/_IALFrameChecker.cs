/*
 * Contract with one boolean query, checkerEnable, and no other members.
 */
namespace GarvaFen
{
    public interface _IALFrameChecker
    {
        bool checkerEnable();
    }
}
