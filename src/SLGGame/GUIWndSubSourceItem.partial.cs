/*
 * A source row keeps its icon wrapper, its produce record and whether it is unlocked.
 */
namespace SLGGame
{
    public partial class GUIWndSubSourceItem
    {
        private WCGGuiWndSprite _m_wSptIcon;
        private RefData.ProduceDoc produceRef;
        private bool isUnlock;
    }
}
