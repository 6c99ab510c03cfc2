/*
 * Holds the rune slots of the rune view as a list of rune items.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoRuneView : _AALBasicUIWndMono
    {
        public List<GUIMonoRuneItem> runeItemList;
    }
}
