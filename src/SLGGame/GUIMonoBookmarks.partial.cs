/*
 * Bookmark entry references: a name text, a position text and a close button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoBookmarks
	{
		public Text txtName;
		public Text txtPos;
		public Button btnClose;
	}
}
