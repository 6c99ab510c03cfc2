using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Resource point window with no asset location of its own.
    /// </summary>
    public class GUIMonoResourcePointInfo : GarvaFen._AALBasicUIWndMono
    {

    }
}
