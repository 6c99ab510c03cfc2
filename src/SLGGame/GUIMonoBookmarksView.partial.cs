/*
 * Bookmarks view references, holding only its close button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoBookmarksView
	{
		public Button btnClose;
	}
}
