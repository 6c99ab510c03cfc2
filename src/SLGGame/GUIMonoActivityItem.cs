using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Child element with no asset path of its own. Its parent container creates it.
	/// </summary>
	public partial class GUIMonoActivityItem : _AALBasicUIWndMono
	{
	}
}
