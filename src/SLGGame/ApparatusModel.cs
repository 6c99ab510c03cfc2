/*
 * Keeps one ApparatusItemModel per kind, made on first lookup and reused after that, and tracks
 * the ones upgrading. SetUpgradeTime sets the total and remaining time, queues the model once and
 * hooks its _update to the UPDATE message. The upgrade success notice loads the new row, zeroes
 * the time and goes through RemoveUpgradeInfo, which takes the model out of the queue and unhooks
 * it. Each of these steps sends a refresh message.
 */
using System.Collections.Generic;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// The ordnance's apparatus by kind (the current level's row) and the upgrade queue.
    /// </summary>
    public class ApparatusModel : Singleton<ApparatusModel>
    {
        private Dictionary<int, ApparatusItemModel> _m_dicApparatus = new Dictionary<int, ApparatusItemModel>();
        public List<ApparatusItemModel> upgradeQueue = new List<ApparatusItemModel>();

        /// <summary>The apparatus of the kind of this row id (kind = id / 100).</summary>
        public ApparatusItemModel GetApparatusByType(int _apparatusId)
        {
            ApparatusItemModel model;
            // Keyed by id / 100: rows 305 and 306 both give kind 3, so a level change finds the
            // same model.
            if (!_m_dicApparatus.TryGetValue(_apparatusId / 100, out model))
            {
                model = new ApparatusItemModel(_apparatusId);
                _m_dicApparatus.Add(_apparatusId / 100, model);
            }
            return model;
        }

        public void RemoveUpgradeInfo(ApparatusItemModel _model)
        {
            upgradeQueue.Remove(_model);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _model._update);
            SlgMsgSend.SendMsg(SlgMsgType.REFRESH_APPARATUS_CALLBACK, _model);
        }

        public void SetUpgradeTime(int _apparatusId, int _seconds)
        {
            ApparatusItemModel model = GetApparatusByType(_apparatusId);
            model.SetUpgradeTotalTime(_seconds);
            model.SetUpgradeTime(_seconds);
            // Contains keeps a repeated time notice from queuing the model or registering _update
            // a second time.
            if (!upgradeQueue.Contains(model))
            {
                upgradeQueue.Add(model);
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, model._update);
            }
            SlgMsgSend.SendMsg(SlgMsgType.REFRESH_APPARATUS_CALLBACK, model);
        }

        public void Recv_100_018_ApparatusUpSucNoticeRes(GC2GS_100_018_ApparatusUpSucNoticeRes _msg)
        {
            ApparatusItemModel model = GetApparatusByType(_msg.getApparatusId());
            model.RefData = ArmyApparatusTable.ArmyApparatussByKey(_msg.getApparatusId());
            model.SetUpgradeTime(0);
            RemoveUpgradeInfo(model);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, model);
        }
    }
}
