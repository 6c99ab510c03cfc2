/*
 * Callback with begin and target instance ids and an FP keep distance.
 */
using TrueSync;

public interface IMoveTargetListener
{
    void OnMoveTarget(LogicEntity entity, uint BeginID, uint TargetID, FP KeepDis);
}
