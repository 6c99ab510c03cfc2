/*
 * Callback with a hero instance id and a BuffInfo dictionary keyed by long id.
 */
using SLGBattle;
using System.Collections.Generic;

public interface IBuffManageListener
{
    void OnBuffManage(LogicEntity entity, uint HeroInstanceId, Dictionary<long, BuffInfo> BuffDic);
}
