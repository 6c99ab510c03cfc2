/*
 * Builds request messages for group 001 of the game server. Each static method creates a new
 * message, fills in the one field it needs from its argument, and returns it without sending it,
 * so the caller decides when to send.
 */
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests of group 001: the gate and the player's basic operations.
    /// </summary>
    public partial class GSWriter_001_PlayerOp
    {
        public static GC2GS_001_006_GetOtherBaseInfo make_006_GetOtherBaseInfo(long _uid)
        {
            GC2GS_001_006_GetOtherBaseInfo mes = new GC2GS_001_006_GetOtherBaseInfo();
            mes.setUid(_uid);
            return mes;
        }

        public static GC2GS_001_008_GetOtherBaseByName make_008_GetOtherBaseByName(string _name)
        {
            GC2GS_001_008_GetOtherBaseByName mes = new GC2GS_001_008_GetOtherBaseByName();
            mes.setName(_name);
            return mes;
        }

        /// <summary>
        /// The server info and account info requests carry no fields, so a new empty message is the
        /// whole request.
        /// </summary>
        public static GC2GS_001_013_GetServerInfo make_001_013_GetServerInfo()
        {
            return new GC2GS_001_013_GetServerInfo();
        }

        public static GC2GS_001_018_ReqAccountInfo make_001_018_ReqAccountInfo()
        {
            return new GC2GS_001_018_ReqAccountInfo();
        }
    }
}
