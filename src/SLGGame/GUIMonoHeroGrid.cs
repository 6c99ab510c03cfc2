/*
 * Holds the hero items as a plain list on a basic window base.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoHeroGrid : _AALBasicUIWndMono
    {
        public List<GUIMonoHeroGridItem> heroItemList;
    }
}
