namespace SLGGame
{
    public partial class TutorialMapMgr
    {
        /// <summary>The tag over the besieged city of the tutorial map.</summary>
        private GUIWndWorldCityPointInfo cityPointInfo;
    }
}
