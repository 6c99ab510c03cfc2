/*
 * Container view whose entries are GUIMonoActivityItem views; it adds nothing to its generic base.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoActivityContainer : _TALUGUIMonoContainerWnd<GUIMonoActivityItem>
	{
	}
}
