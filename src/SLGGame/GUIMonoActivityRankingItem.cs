using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Grid cell with no asset path of its own. The ranking grid places it.
	/// </summary>
	public partial class GUIMonoActivityRankingItem : _TALUGUIMonoGridItem
	{
	}
}
