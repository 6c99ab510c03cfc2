/*
 * Declares a window mono that adds no members to its GarvaFen base.
 */
namespace SLGGame
{
    public class WCGGGUIMonoSpecialHurtTipInfo : GarvaFen._AALBasicUIWndMono
    {
    }
}
