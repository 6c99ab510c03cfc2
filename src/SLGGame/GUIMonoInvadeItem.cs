/*
 * Item type used by GUIMonoInvadeGrid; inherits everything, adds nothing.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoInvadeItem : GarvaFen._TALUGUIMonoGridItem { }

}
