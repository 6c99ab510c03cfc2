/*
 * Grid view of GUIMonoActivityRankingItem entries; it adds nothing to its generic base.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	public class GUIMonoActivityRankingGrid : _TALUGUIMonoGridWnd<GUIMonoActivityRankingItem>
	{
	}
}
