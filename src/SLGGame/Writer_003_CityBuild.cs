/*
 * Builds the request objects for city-building actions: recruiting soldiers and raising, speeding
 * up or cancelling an apparatus upgrade. Every method creates a fresh message, copies its
 * arguments into it through setters and returns it without sending it. No state is shared between
 * the methods, so they can be called in any order.
 */
using GC2GS.p003_CharacterOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests of group 003 about the city's buildings: recruiting and apparatus upgrades.
    /// </summary>
    public class Writer_003_CityBuild
    {
        /// <summary>
        /// Recruit type, soldier id, count and building uid go in unchecked. A count of zero or
        /// less reaches the message just as it was given.
        /// </summary>
        public static GC2GS_003_006_Recruit make_006_Recruit(int _recruitType, int _soldierId, int _count, long _buildingUid)
        {
            GC2GS_003_006_Recruit mes = new GC2GS_003_006_Recruit();
            mes.setRecruitType(_recruitType);
            mes.setSoldierId(_soldierId);
            mes.setCount(_count);
            mes.setBuildingUid(_buildingUid);
            return mes;
        }

        public static GC2GS_003_012_UpApparatus make_003_012_UpApparatus(int _apparatusId, int _upType)
        {
            GC2GS_003_012_UpApparatus mes = new GC2GS_003_012_UpApparatus();
            mes.setApparatusId(_apparatusId);
            mes.setUpType(_upType);
            return mes;
        }

        /// <summary>
        /// The speed type and the item fields are set independently. Nothing here ties the item id
        /// or count to the chosen speed type.
        /// </summary>
        public static GC2GS_003_013_SpeedApparatus make_003_013_SpeedApparatus(int _apparatusId, int _speedType, int _itemId, int _itemCount)
        {
            GC2GS_003_013_SpeedApparatus mes = new GC2GS_003_013_SpeedApparatus();
            mes.setApparatusId(_apparatusId);
            mes.setSpeedType(_speedType);
            mes.setItemId(_itemId);
            mes.setItemCount(_itemCount);
            return mes;
        }

        /// <summary>
        /// Only the apparatus id is needed to cancel an upgrade.
        /// </summary>
        public static GC2GS_003_014_CancelUpApparatus make_003_014_CancelUpApparatus(int _apparatusId)
        {
            GC2GS_003_014_CancelUpApparatus mes = new GC2GS_003_014_CancelUpApparatus();
            mes.setApparatusId(_apparatusId);
            return mes;
        }
    }
}
