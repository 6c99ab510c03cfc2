/*
 * Holds the one world city entry that this visit-city item shows.
 */
namespace SLGGame
{
    public partial class GUIWndVisitCityItem
    {
        private WorldCityInfo info;
    }
}
