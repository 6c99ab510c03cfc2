/*
 * Container view whose entries are GUIMonoBookmarksViewObj items; it adds nothing to its generic
 * base.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoBookmarksViewGrid : _TALUGUIMonoContainerWnd<GUIMonoBookmarksViewObj>
	{
	}
}
