/*
 * Adds three private state fields to the prosperity window's class.
 */
namespace SLGGame
{
    public partial class GUIWndProsperity
    {
        private int currentPer;
        private int currentCostGold;
        private bool isUpdate;
    }
}
