/*
 * Container window whose element type is GUIMonoBuffShopItem; it adds no members beyond its base.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    public class GUIMonoBuffShopGrid : _TALUGUIMonoContainerWnd<GUIMonoBuffShopItem>
    {
        public GUIMonoBuffShopGrid()
        {
        }
    }
}
