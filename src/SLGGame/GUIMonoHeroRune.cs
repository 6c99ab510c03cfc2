/*
 * Wraps a single rune view reference on a basic window base.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoHeroRune : _AALBasicUIWndMono
    {
        public GUIMonoRuneView monoRuneView;
    }
}
