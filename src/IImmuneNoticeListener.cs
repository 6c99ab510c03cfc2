/// <summary>
/// ImmuneNoticeEventSystem passes each added ImmuneNotice component's ImmunityHeroID here.
/// </summary>
public interface IImmuneNoticeListener
{
    void OnImmuneNotice(LogicEntity entity, uint ImmunityHeroID);
}
