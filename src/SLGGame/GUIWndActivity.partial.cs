/*
 * Keeps the activity container sub window and the activity group list.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndActivity
	{
		private GUIWndActivityContainer _m_wGUIWndActivityContainer;
		private List<ActivityGroup> activityList;
	}
}
