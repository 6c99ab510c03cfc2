/*
 * Callback with a logic entity and an hp value as a TrueSync FP.
 */
using TrueSync;

public interface IActorHpListener
{
    void OnActorHp(LogicEntity entity, FP Hp);
}
