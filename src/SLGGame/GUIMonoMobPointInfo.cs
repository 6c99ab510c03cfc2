using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Mob point window with no asset location of its own.
    /// </summary>
    public partial class GUIMonoMobPointInfo : GarvaFen._AALBasicUIWndMono
    {

    }
}
