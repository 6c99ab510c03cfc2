/*
 * Binds the generic grid base to GUIMonoInvadeItem, adding no members.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoInvadeGrid : GarvaFen._TALUGUIMonoGridWnd<GUIMonoInvadeItem> { }

}
