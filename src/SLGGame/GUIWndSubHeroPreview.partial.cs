namespace SLGGame
{
    public partial class GUIWndSubHeroPreview
    {
        private WCGGuiWndSprite _m_wArmyType;
        private WCGGuiWndSprite _m_wCampType;
        private int heroId;
    }
}
