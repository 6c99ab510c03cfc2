/*
 * Declares a UI class on GarvaFen._AALBasicUIWndMono with no members.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoWangchengContentionRewardsItem : GarvaFen._AALBasicUIWndMono
    {
    }
}
