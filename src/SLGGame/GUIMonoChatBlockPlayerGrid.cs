/*
 * Grid view of GUIMonoChatBlockPlayerItem entries; it adds nothing to its generic base.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoChatBlockPlayerGrid : _TALUGUIMonoGridWnd<GUIMonoChatBlockPlayerItem>
	{
	}
}
