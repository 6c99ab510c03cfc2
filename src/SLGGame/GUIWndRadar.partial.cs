namespace SLGGame
{
    public partial class GUIWndRadar
    {
        private GUIWndRadarGrid _m_wRadarGrid;
        private bool isClickAll;
        private RadarSearchType radarSearchType;
        private RadarSortType radarSortType;
        private byte[] radarShowArray;
        private string saveKey = "SlgRadarShowArray";
    }
}
