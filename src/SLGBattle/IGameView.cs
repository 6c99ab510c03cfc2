/*
 * Battle view contract that is also an Entitas system with initialise and teardown steps; its
 * calls create, update and destroy visuals keyed by actor instance id, LogicEntity or bullet id,
 * covering effect preloading, actor views, life bars with HP and SP, bullet views, damage tips and
 * layer changes.
 */
namespace SLGBattle
{
	using Entitas;
	using TrueSync;

	public interface IGameView : IInitializeSystem, ITearDownSystem, ISystem
	{
        void PreloadActorSfxView(uint _actorInstId);
        void CleanSfxViewObj(uint _actorInstId);

        void CreateActorView(uint _actorInstId);
        void DestroyActorView(uint _actorInstId);

        //更新角色2d显示队列的view状态
        void Actor2DModeStateUpdate();

        void CreateLifeBarView(LogicEntity _e);
        void UpdateLifeBarPos(LogicEntity _logicEntity);

        void UpdateActorSp(LogicEntity _logicEntity, FP _sp);
        void UpdateActorHp(LogicEntity _logicEntity, FP _hp);
        void DestroyLifeBar(LogicEntity logicEntity);

        void UpdateActorViewPosition(LogicEntity logicEntity);
        void UpdateActorViewDirection(LogicEntity logicEntity);
        void UpdateBulletViewDirection(LogicEntity logicEntity);
        void UpdateBulletViewPosition(LogicEntity logicEntity);
        void CreateBulletView(BulletInstanceComponent _com);
        void DestroyBulletView(int _bulletInstId);

        void HideLifeBar(uint _instanceId);

        /// <summary>
        /// Shows one hit's damage, naming attacker and injured by instance id and styling it by
        /// EWCGSpecialHurtTipType.
        /// </summary>
        void WoundView(int DamageValue, uint AttackInstanceId, uint InjuredInstanceId, EWCGSpecialHurtTipType HurtTipType);

        int ActorCount
        {
            get;
        }
        //层级改变
        void ActorHierarchyChg(uint _instanceID, int _layer, float _scale);
    }
}
