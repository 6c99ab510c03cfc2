using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests of group 026: the arena.
    /// </summary>
    public class Writer_026_Arena
    {
        public static GC2GS_026_002_QueryDefineTeam make_002_QueryDefineTeam(long _uid)
        {
            GC2GS_026_002_QueryDefineTeam mes = new GC2GS_026_002_QueryDefineTeam();
            mes.setUid(_uid);
            return mes;
        }
    }
}
