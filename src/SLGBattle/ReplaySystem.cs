/*
 * Replays a recorded battle. The record is taken from the meta replay data at construction,
 * Initialize copies its entries into a working list, and each Execute re-creates every command
 * whose frame has been reached as a new logic entity through the command extension methods, then
 * drops the entries it handled. Replay stops once the battle state is Over. Because the scan stops
 * at the first entry with a later frame, entries must be in ascending frame order.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    public sealed class ReplaySystem : IInitializeSystem, IExecuteSystem, ITearDownSystem
    {
        private LogicContext m_logic;
        private MetaContext m_meta;

        public ReplaySystem(Contexts contexts)
        {
            m_logic = contexts.logic;
            m_meta = contexts.meta;
            // Replay data added to the meta context after construction is not picked up.
            if (m_meta != null && m_meta.hasReplayData)
            {
                _recordData = m_meta.replayData.RecordData;
            }
        }

        private BattleRecord _recordData;
        private List<RecordData> _m_RecordDataList = new List<RecordData>();

        public void Initialize()
        {
            this._m_RecordDataList.Clear();
            if (this._recordData == null)
            {
                return;
            }

            //克隆一份危险数据
            this._m_RecordDataList.Clear();
            // This is a shallow copy: removing handled entries from the working list leaves the
            // record's own Data list intact, though the entry objects themselves are shared.
            for (int i = 0; i < this._recordData.Data.Count; i++)
            {
                this._m_RecordDataList.Add(this._recordData.Data[i]);
            }
        }

        public void Execute()
        {
            if (_recordData == null)
            {
                return;
            }

            if (null == m_logic || m_logic.hasTime == false)
            {
                return;
            }

            TrueSync.FP currentFrameCount = m_logic.time.FrameCount;

            if (m_logic.battleState.BattleState == BattleState.Over)
            {
                return;
            }

            int removeCount = 0;
            // removeCount rises with i, so at the break it equals the number of entries handled;
            // for example, at frame 10 with entries at frames 5, 10 and 12, two are replayed and
            // removed.
            for (int i = 0; i < _m_RecordDataList.Count; ++removeCount, ++i)
            {
                RecordData record = _m_RecordDataList[i];
                if (currentFrameCount < record.FrameCount)
                {
                    break;
                }

                // Entries with an unknown component type, or that fail to deserialize, are still
                // counted and removed, so they are never retried.
                switch (record.ComponentType)
                {
                    case "PlayerSkillCommand":
                        PlayerSkillCommandComponent command1 =
                            Services.JsonService.FromJson<PlayerSkillCommandComponent>(record.ComponentInfo);
                        if (command1 != null)
                        {
                            m_logic.CreateEntity().AddPlayerSkillCommand(command1);
                        }
                        else
                        {
                            Services.Debug.LogError("无法反序列化 PlayerSkillCommand");
                        }

                        break;
                        case "CastSkillCommand":
                        CastSkillCommandComponent command = Services.JsonService.FromJson<CastSkillCommandComponent>(record.ComponentInfo);
                        if (command != null)
                        {
                            m_logic.CreateEntity().AddCastSkillCommand(command);
                        }
                        else
                        {
                            Services.Debug.LogError("无法反序列化 CastSkillCommand");
                        }

                        break;
                }
            }

            if (removeCount > 0)
            {
                _m_RecordDataList.RemoveRange(0, removeCount);
            }
        }

        public void TearDown()
        {
            this._m_RecordDataList.Clear();
        }
    }
}
