/*
 * Fills the second half of the logic loading bar from actor creation. On each tick, while progress
 * is at least 0.5 and not yet 1, it sets progress to 0.5 plus half the share of created
 * ActorInstance entities out of the expected count that BattleInitSystem stored in
 * RecordRealNumber.
 */
using Entitas;
using System;

namespace SLGBattle
{
    /// <summary>
    /// 载入角色，
    ///      Views  driven ,依赖TransForm 创建时的优先级控制，
    ///      
    ///     Logics driver,由此处显示的进度条控制，Logics线程直到x0.5以后才会开始进行。
    /// </summary>
    public class LoadActorsSystem : IExecuteSystem
    {
        private readonly LogicContext _logic;

        private readonly IGroup<LogicEntity> _actorInstanceGroup;

        public LoadActorsSystem(Contexts _contexts)
        {
            _logic = _contexts.logic;
            _actorInstanceGroup = _logic.GetGroup(LogicMatcher.ActorInstance);
        }

        public bool LoadLevelViewComplete()
        {
            // True for progress from 0.5 up to, but not including, 1. Updates start after the
            // level part and stop once the bar is full.
            var _progress = _logic.loading.Progress;
            var _bool = (FloatUtil.Equal(_progress, 0.5f) || _progress > 0.5f) && !FloatUtil.Equal(_progress, 1);
            return _bool;
        }

        public void UpdateLoadActorProgress()
        {
            if (!LoadLevelViewComplete())
            {
                return;
            }

            if (!_logic.hasRecordRealNumber)
            {
                return;
            }

              // Actors created so far, counted as entities that carry ActorInstance.
              var loadActorsCount = _actorInstanceGroup.count;
            //默认2018-06-13立，视图需要加载的 英雄数量 不等于 服务 需要加载的英雄数量。
           
            var totalActorsCount = !_logic.battle.HasView ? _logic.recordRealNumber.SeverlCombatNumber : _logic.recordRealNumber.ClientCombatNumber;

            float _value = 0.5f;
            if (totalActorsCount == 0)
            {
                // With nothing to load, the bar goes straight to full.
                _value = 1;
            }
            else if (totalActorsCount == loadActorsCount)
            {
                _value = 1;
            }
            else
            {
                // For example, 3 of 6 expected actors gives 0.5 + 0.5 × 0.5 = 0.75.
                _value = 0.5f + ((float)loadActorsCount / totalActorsCount) * 0.5f;
            }
            var _isFull = FloatUtil.Equal(_value, 1);

            // IsDone is set only when the value equals 1, and BattleInitSystem.IsDone reads that
            // flag in battles without a view.
            _logic.ReplaceLoading(_value, _isFull);
        }

        public void Execute()
        {
            UpdateLoadActorProgress();
        }
    }
}
