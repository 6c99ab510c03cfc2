/*
 * Callback with a logic entity, a defender GS open flag and an FP open time.
 */
using TrueSync;

public interface IDefenderGSSwitchListener
{
    void OnDefenderGSSwitch(LogicEntity entity, bool IsDefenderGSOpen, FP DefenderOpenTime);
}
