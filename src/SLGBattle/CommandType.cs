/*
 * Two command kinds in declared order: SKILL (0) and MOVE (1).
 */
namespace SLGBattle
{
    public enum CommandType
    {
        SKILL,
        MOVE
    }
}
