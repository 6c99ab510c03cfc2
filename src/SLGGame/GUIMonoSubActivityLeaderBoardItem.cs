using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Sub element with no asset path of its own. Its parent places it.
	/// </summary>
	public partial class GUIMonoSubActivityLeaderBoardItem : _AALBasicUIWndMono
	{
	}
}
