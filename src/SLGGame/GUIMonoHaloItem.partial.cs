/*
 * Adds an icon, a name text and an owned marker to the halo item.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoHaloItem
	{
		public Image imgIcon;
		public Text txtName;
		public GameObject goOwned;
	}
}
