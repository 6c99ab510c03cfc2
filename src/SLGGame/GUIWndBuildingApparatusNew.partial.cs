/*
 * State of the newer apparatus window: upgrade grid, property items and key, building and
 * apparatus models, upgrade time and gold cost.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndBuildingApparatusNew
	{
		private GuiWndApparatusUpgradeGird upgradeGird;
		private List<GUIWndPropertyItem> propertyWnd;
		private string propertyKey;
		private BaseBuildingModel buildingModel;
		private ApparatusItemModel currentModel;
		private int upgradeTime;
		private int currentCostGold;
	}
}
