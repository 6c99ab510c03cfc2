/*
 * Callback with a logic entity and a list of int sound ids to play.
 */
using SLGBattle;
using System.Collections.Generic;

public interface ISoundManageListener
{
    void OnSoundManage(LogicEntity entity, List<int> PlaySoundID);
}
