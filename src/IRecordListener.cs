/*
 * Callback on a MetaEntity with a command entity, a component index and the component.
 */
using Entitas;

public interface IRecordListener
{
    void OnRecord(MetaEntity entity, LogicEntity CommandEntity, int CommandComponentIndex, IComponent CommandComponent);
}
