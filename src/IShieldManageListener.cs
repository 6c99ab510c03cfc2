/*
 * Callback with a hero instance id and a list of ShieldInfo entries.
 */
using SLGBattle;
using System.Collections.Generic;

public interface IShieldManageListener
{
    void OnShieldManage(LogicEntity entity, uint HeroInstanceId, List<ShieldInfo> ShieldInfoList);
}
