/*
 * Grid item view with no members beyond those of its base class.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoBookmarksViewObj : _TALUGUIMonoGridItem
	{
	}
}
