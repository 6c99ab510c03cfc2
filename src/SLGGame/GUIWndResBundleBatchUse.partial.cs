/*
 * Holds the batch use window's state: the bundle item, its sprites, the use, owned and quantity
 * counts, and a cost flag.
 */
namespace SLGGame
{
    public partial class GUIWndResBundleBatchUse
    {
        private GUIWndBackpackItem _m_wBackpackItem;
        private WCGGuiWndSprite _m_wResIcon;
        private WCGGuiWndSprite _m_wTotalIcon;
        private ItemInfo _m_vItemInfo;
        private int _m_vUseNum;
        private int _m_vHaveNum;
        private int _m_vQuantity;
        private bool _m_vShowCost;
    }
}
