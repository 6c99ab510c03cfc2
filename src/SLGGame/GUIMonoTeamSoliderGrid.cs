/*
 * Container window, using the fully qualified GarvaFen base, whose element type is
 * GUIMonoSoliderQueryItem.
 */
namespace SLGGame
{
    public class GUIMonoTeamSoliderGrid : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoSoliderQueryItem>
    {
        public GUIMonoTeamSoliderGrid()
        {
        }
    }
}
