using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Resource point window with no asset location of its own.
    /// </summary>
    public partial class GUIMonoResourcePointInfo : GarvaFen._AALBasicUIWndMono
    {

    }
}
