/*
 * Battle actor states, NONE being 0 and the rest counting up to DEATH at 7.
 */
namespace SLGBattle
{

    public enum BattleActorState
    {
        NONE = 0,
        ATTACK,
        MOVE,
        RUN,
        IDLE,
        CONTROL,
        DYING,
        DEATH,
    }
}
