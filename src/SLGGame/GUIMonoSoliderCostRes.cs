using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>A resource a troop costs: its icon and amount.</summary>
    public class GUIMonoSoliderCostRes : GarvaFen._AALBasicUIWndMono
    {
        public Image icon;
        public Text txtNum;
    }
}
