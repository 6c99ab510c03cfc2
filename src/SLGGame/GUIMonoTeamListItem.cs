/*
 * Partial window component on _AALBasicUIWndMono; this part declares only an empty constructor.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    public partial class GUIMonoTeamListItem : _AALBasicUIWndMono
    {
        public GUIMonoTeamListItem()
        {
        }
    }
}
