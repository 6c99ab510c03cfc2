/*
 * Battle progress markers stored as int; ActorLoadingCompleted is 1.
 */
namespace SLGBattle {

    public enum BattleProces : int {
        None = 0,
        ActorLoadingCompleted = 1,//角色加载完成
    }
}
