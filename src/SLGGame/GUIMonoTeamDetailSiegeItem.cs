/*
 * Partial window component on _AALBasicUIWndMono; this part declares only an empty constructor.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoTeamDetailSiegeItem : _AALBasicUIWndMono
    {
        public GUIMonoTeamDetailSiegeItem()
        {
        }
    }
}
