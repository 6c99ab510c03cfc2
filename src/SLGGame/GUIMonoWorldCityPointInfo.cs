using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// World city point window with no asset location of its own.
    /// </summary>
    public partial class GUIMonoWorldCityPointInfo : GarvaFen._AALBasicUIWndMono
    {

    }
}
