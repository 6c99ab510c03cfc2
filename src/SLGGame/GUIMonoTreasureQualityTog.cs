/*
 * Declares a UI class on GarvaFen._AALBasicUIWndMono with no members.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoTreasureQualityTog : GarvaFen._AALBasicUIWndMono
    {

    }
}
