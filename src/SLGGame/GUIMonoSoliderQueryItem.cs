/*
 * Grid item built on _TALUGUIMonoGridItem that declares only an empty constructor.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    public class GUIMonoSoliderQueryItem : _TALUGUIMonoGridItem
    {
        public GUIMonoSoliderQueryItem()
        {
        }
    }
}
