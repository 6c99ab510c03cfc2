/// <summary>
/// Callback for a finished move, given only the logic entity.
/// </summary>
public interface IMoveCompleteListener
{
    void OnMoveComplete(LogicEntity entity);
}
