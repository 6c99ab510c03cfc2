using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One product line of the recharge shop.
	/// </summary>
	public class GUIMonoRechargeShopItem : _AALBasicUIWndMono
	{
		public Text txtName;
		public Text txtNum;
		public Text txtPrice;
		public Button btnBuy;
	}
}
