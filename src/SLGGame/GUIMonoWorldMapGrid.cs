using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// World map grid window with no asset location of its own.
    /// </summary>
    public partial class GUIMonoWorldMapGrid : GarvaFen._AALBasicUIWndMono
    {
    }
}
