/*
 * Contract with one boolean query, laterCheckerEnable, and no other members.
 */
namespace GarvaFen
{
    public interface _IALFrameLateChecker
    {
        bool laterCheckerEnable ();
    }
}
