/*
 * Army building states; Free aliases None at 0, Recruit is 1, Cure is 2.
 */
namespace SLGGame
{
    public enum ArmyBuildingState
    {
        None = 0,
        Free = None,
        Recruit,
        Cure,
    };
}
