/*
 * Callback with a logic entity, an attacker GS open flag and an FP open time.
 */
using TrueSync;

public interface IAttackerGSSwitchListener
{
    void OnAttackerGSSwitch(LogicEntity entity, bool IsAttackerGSOpen, FP AttackerOpenTime);
}
