using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndSoliderInfo
    {
        private List<GUIWndSoliderCostRes> soliderCostResList;
        private List<WCGGuiWndSprite> retrainList;
        private List<WCGGuiWndSprite> beRestrainedList;
        private List<WCGGuiWndSprite> attributeIconList;
        private List<GUIWndSoliderResourceItem> resourcesList;
        private WCGGuiWndSprite soliderTypeIcon;
        private WCGGuiWndSprite soliderIcon;
        private WCGGuiWndSprite soliderQuality;
        /// <summary>The barracks recruiting, the troop shown and its tables.</summary>
        private ArmyBuildingModel currentInfo;
        private ArmyBuildingModel.RecruitOrCureModel currentModel;
        private SLGGame.RefData.SoliderDoc soliderRefData;
        private SLGGame.RefData.BuildingSoldiers uRefData;
        /// <summary>The recruit bar: how many, at most, typed in by hand, the time and the diamond price.</summary>
        private int currentSliderNum;
        private int maxSliderNum;
        private bool inputed;
        private int upgradeTotalTime;
        private int currentCostGold;
    }
}
