using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// World map grid window with no asset location of its own.
    /// </summary>
    public class GUIMonoWorldMapGrid : GarvaFen._AALBasicUIWndMono
    {
    }
}
