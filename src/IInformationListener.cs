/// <summary>
/// InformationEventSystem passes each Information component's instance id and three hp figures
/// here.
/// </summary>
public interface IInformationListener
{
    void OnInformation(LogicEntity entity, uint InstanceId, float RemainingHP, float WoundedHP, float BekilledHP);
}
