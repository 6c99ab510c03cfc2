/*
 * Holds the exhibition plane list plus private _time and _index state.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class GUIMonoSoilerExhibitionChange
    {
        public List<GUIMonoSoilerExhibitionPlane> SoilerExhibitionPlane;
        private float _time;
        private int _index;
    }
}
