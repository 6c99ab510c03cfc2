using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Player city point window with no asset location of its own.
    /// </summary>
    public partial class GUIMonoPlayerCityPointInfo : GarvaFen._AALBasicUIWndMono
    {

    }
}
