/*
 * Partial grid item on _TALUGUIMonoGridItem; this part declares only an empty constructor.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoHaloItem : _TALUGUIMonoGridItem
	{
		public GUIMonoHaloItem()
		{
		}
	}
}
