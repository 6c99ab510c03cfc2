/*
 * Container window whose element type is GUIMonoHaloItem; it adds no members beyond its base.
 */
using GarvaFen;


namespace SLGGame
{
    public class GUIMonoTeamHaloGrid : _TALUGUIMonoContainerWnd<GUIMonoHaloItem>
    {
        public GUIMonoTeamHaloGrid()
        {
        }
    }
}
