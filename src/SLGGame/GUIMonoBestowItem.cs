/*
 * Item type used by GUIMonoBestowGrid; inherits everything, adds nothing.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoBestowItem : GarvaFen._TALUGUIMonoGridItem { }

}
