using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// World map selection window with no asset location of its own.
    /// </summary>
    public partial class GUIMonoWorldMapSelect : GarvaFen._AALBasicUIWndMono
    {

    }
}
