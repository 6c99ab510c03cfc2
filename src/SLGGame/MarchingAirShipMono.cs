/*
 * Stores a march path and passes the same start position, path type and path to each present part:
 * shadow, main, flag and crystal.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class MarchingAirShipMono : MonoBehaviour
    {
        /// <summary>
        /// Returns the path stored by the latest InitInfo call.
        /// </summary>
        public MarchingPathMono GetMarchingPathMono() { return _m_MarchingPathMono; }

        public void InitInfo(Vector3 _starPos, MarchingPathType _marchingPathType, MarchingPathMono _pathInfo)
        {
            _m_MarchingPathMono = _pathInfo;
            // Each part is optional; a null part is skipped.
            if (AirShipShadow != null)
            {
                AirShipShadow.InitInfo(_starPos, _marchingPathType, _pathInfo);
            }
            if (AirShipMain != null)
            {
                AirShipMain.InitInfo(_starPos, _marchingPathType, _pathInfo);
            }
            if (AirShipFlag != null)
            {
                // The flag shows by default; for a GarrisonAttract march it shows only at stage
                // REPOSE, so any other stage hides it and skips its InitInfo.
                bool isVisible = true;
                // Reads _pathInfo.MarchPathInfo, so with a flag present _pathInfo must not be
                // null.
                if (_pathInfo.MarchPathInfo.marchType == (int)MarchTypeEnum.GarrisonAttract)
                {
                    isVisible = _pathInfo.MarchPathInfo.stageType == (int)WorldMarchStageType.REPOSE;
                }
                AirShipFlag.gameObject.SetActive(isVisible);
                if (isVisible)
                {
                    AirShipFlag.InitInfo(_starPos, _marchingPathType, _pathInfo);
                }
            }
            if (AirShipCrystal != null)
            {
                AirShipCrystal.InitInfo(_starPos, _marchingPathType, _pathInfo);
            }
        }
    }
}
