using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// A single cell of the radar grid.
    /// </summary>
    public partial class GUIMonoRadarGridItem : GarvaFen._TALUGUIMonoGridItem { }

}
