namespace SLGGame
{
    public partial class GUIWndRadar
    {
        private GUIWndRadarGrid _m_wRadarGrid;
        /// <summary>False while a single flag toggles, so the "all" toggle's handler leaves the others.</summary>
        private bool isClickAll;
        private RadarSearchType radarSearchType = RadarSearchType.Monster;
        private RadarSortType radarSortType = RadarSortType.Native;
        /// <summary>The shown flags: the monster flags, then the resource flags (1 shown, 0 hidden).</summary>
        private byte[] radarShowArray;

        private string saveKey
        {
            get { return Singleton<CharacterMgr>.instance.PlayerId + "_SlgRadarShow"; }
        }

        /// <summary>How many of the flags are monster flags.</summary>
        public int MonsterFlagCount
        {
            get { return null == wnd ? 0 : wnd.tgShowOtherMonster.Count; }
        }
    }
}
