/*
 * Grid window whose element type is GUIMonoHeroGoForTeamAllocate; no members are added beyond its
 * base.
 */
using GarvaFen;
using UnityEngine;
namespace SLGGame
{
    public class GUIMonoTeamAllocateGrid : _TALUGUIMonoGridWnd<GUIMonoHeroGoForTeamAllocate>
    {
        public GUIMonoTeamAllocateGrid()
        {
        }
    }
}
