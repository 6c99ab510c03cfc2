/// <summary>
/// Callback with a logic entity and server and client combat numbers.
/// </summary>
public interface IRecordRealNumberListener
{
    void OnRecordRealNumber(LogicEntity entity, int SeverlCombatNumber, int ClientCombatNumber);
}
