/*
 * Builds garrison requests that span two message groups: listing and sending home teams from group
 * 012, and placing or withdrawing the wall team from group 013. Each method returns a new message
 * holding only its own arguments, and no state is shared.
 */
using GC2GS.p012_GarrisonTeamOp;
using GC2GS.p013_MainCityOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests about garrisons: teams in the player's city and the team on its wall.
    /// </summary>
    public class Writer_012_GarrisonTeam
    {
        public static GC2GS_012_001_GetGarrisonList make_001_GetGarrisonList()
        {
            return new GC2GS_012_001_GetGarrisonList();
        }

        /// <summary>
        /// Both the uid (a long) and the team id are needed to name the team being sent home.
        /// </summary>
        public static GC2GS_012_003_TeamRepatriated make_003_TeamRepatriated(long _uid, int _teamId)
        {
            GC2GS_012_003_TeamRepatriated mes = new GC2GS_012_003_TeamRepatriated();
            mes.setUid(_uid);
            mes.setTeamId(_teamId);
            return mes;
        }

        /// <summary>
        /// The wall team is chosen by its index, not by a team id.
        /// </summary>
        public static GC2GS_013_006_GarrisonWall make_013_006_GarrisonWall(int _teamIndex)
        {
            GC2GS_013_006_GarrisonWall mes = new GC2GS_013_006_GarrisonWall();
            mes.setTeamIndex(_teamIndex);
            return mes;
        }

        public static GC2GS_013_007_WithdrawGarrisonWall make_013_007_WithdrawGarrisonWall()
        {
            return new GC2GS_013_007_WithdrawGarrisonWall();
        }
    }
}
