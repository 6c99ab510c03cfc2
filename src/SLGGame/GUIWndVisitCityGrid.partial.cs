/*
 * Keeps the list of world city entries for the visit-city grid; it starts empty.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIWndVisitCityGrid
    {
        private List<WorldCityInfo> _m_lItemDataList = new List<WorldCityInfo>();
    }
}
