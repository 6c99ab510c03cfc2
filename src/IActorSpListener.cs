/*
 * Callback with a logic entity and an sp value as a TrueSync FP.
 */
using TrueSync;

public interface IActorSpListener
{
    void OnActorSp(LogicEntity entity, FP Sp);
}
