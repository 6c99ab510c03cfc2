/*
 * Holds the exhibition items of one plane as a list.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIMonoSoilerExhibitionPlane
    {
        public List<GUIMonoSoilerExhibitionItem> SoilerExhibitionItem;
    }
}
