using UnityEngine;

namespace SLGGame
{
    public partial class MarchingAirShipMono
    {
        /// <summary>The parts of a march marker; a part left empty is not shown.</summary>
        public MarchingShowMono AirShipShadow;
        public MarchingShowMono AirShipMain;
        public MarchingShowMono AirShipFlag;
        public MarchingShowMono AirShipCrystal;

        private MarchingPathMono _m_MarchingPathMono;
    }
}
