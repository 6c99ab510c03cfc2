/*
 * Binds the generic grid base to GUIMonoBestowItem, adding no members.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoBestowGrid : GarvaFen._TALUGUIMonoGridWnd<GUIMonoBestowItem> { }

}
