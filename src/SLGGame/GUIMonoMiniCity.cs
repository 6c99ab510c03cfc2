/*
 * Declares a UI class on GarvaFen._AALBasicUIWndMono with no members.
 */
using UnityEngine;

namespace SLGGame
{
    #region Mono
    public class GUIMonoMiniCity : GarvaFen._AALBasicUIWndMono
    {

    }
    #endregion
}
