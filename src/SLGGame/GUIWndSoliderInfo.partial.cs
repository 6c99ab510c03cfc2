using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GUIWndSoliderInfo
    {
        private List<GUIWndSoliderCostRes> soliderCostResList;
        private List<GUIWndSoliderResourceItem> resourcesList;
        private List<WCGGuiWndSprite> retrainList;
        private List<WCGGuiWndSprite> beRestrainedList;
        private List<WCGGuiWndSprite> attributeIconList;
        private WCGGuiWndSprite soliderTypeIcon;
        private WCGGuiWndSprite soliderIcon;
        private WCGGuiWndSprite soliderQuality;

        private ArmyBuildingModel.RecruitOrCureModel currentModel;
        private ArmyBuildingModel currentInfo;
        private SoliderDoc soliderRefData;
        private BuildingSoldiers uRefData;
        private int currentSliderNum;
        private int maxSliderNum;
        private int currentCostGold;
        private int upgradeTotalTime;
        private bool inputed;
    }
}
