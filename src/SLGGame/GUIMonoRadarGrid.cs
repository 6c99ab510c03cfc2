/*
 * Binds the generic grid base to GUIMonoRadarGridItem, adding no members.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoRadarGrid : GarvaFen._TALUGUIMonoGridWnd<GUIMonoRadarGridItem> { }

}
