/// <summary>
/// Callback with a logic entity and the attacker and dodger instance ids.
/// </summary>
public interface IDodgeNoticeListener
{
    void OnDodgeNotice(LogicEntity entity, uint AttackerId, uint DodgersId);
}
