/*
 * Adds the tip's rect transform, name and description texts and a close button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoItemToolTip
	{
		public RectTransform rectTip;
		public Text txtName;
		public Text txtDes;
		public Button btnClose;
	}
}
