/*
 * Treasure forge selection references, holding only a close button.
 */
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoBuildingTreasureForgeSelect
	{
		public Button btnClose;
	}
}
