using System.Collections.Generic;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// The player's sciences by science id and the research queue, from the server's notices.
    /// </summary>
    public class ScienceModel : Singleton<ScienceModel>
    {
        private Dictionary<int, ScienceItemModel> _m_dicScience = new Dictionary<int, ScienceItemModel>();
        public List<ScienceItemModel> upgradeQueue = new List<ScienceItemModel>();

        /// <summary>The science of this id; a science never learned is at level 0.</summary>
        public ScienceItemModel GetScienceItemModelBySciencId(int _scienceId)
        {
            ScienceItemModel model;
            if (!_m_dicScience.TryGetValue(_scienceId, out model))
            {
                model = new ScienceItemModel(_scienceId, 0);
                _m_dicScience.Add(_scienceId, model);
            }
            return model;
        }

        /// <summary>The learned science of this id; null when it is not learned.</summary>
        public ScienceItemModel GetCurrentScienceItemModelBySciencId(int _scienceId)
        {
            ScienceItemModel model;
            return _m_dicScience.TryGetValue(_scienceId, out model) && model.IsUnLock() ? model : null;
        }

        public void SetUpgradeEndTime(int _scienceId, long _endTime)
        {
            ScienceItemModel model = GetScienceItemModelBySciencId(_scienceId);
            model.SetUpgradeEndTime(_endTime);
            if (!upgradeQueue.Contains(model))
            {
                upgradeQueue.Add(model);
            }
            SlgMsgSend.SendMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, model);
        }

        public void Recv_100_021_ScienceUpSucNoticeRes(GC2GS_100_021_ScienceUpSucNoticeRes _msg)
        {
            ScienceItemModel model = GetScienceItemModelBySciencId(_msg.getScienceId());
            model.SetLevel(_msg.getLevel());
            model.SetUpgradeEndTime(0);
            upgradeQueue.Remove(model);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, model);
        }
    }
}
