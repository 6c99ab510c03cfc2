/*
 * Keeps one AstrologyItemModel per astrology id, made at level 0 on first lookup, so every later
 * call returns the same object. SetUpgradeEndTime puts a skill in the upgrade queue once and sends
 * a refresh. The upgrade success notice sets the new level, zeroes the end time, takes the skill
 * out of the queue and sends the upgrade message.
 */
using System.Collections.Generic;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// The player's astrology skills by astrology id and the upgrade queue, from the server's notices.
    /// </summary>
    public class AstrologyModel : Singleton<AstrologyModel>
    {
        private Dictionary<int, AstrologyItemModel> _m_dicAstrology = new Dictionary<int, AstrologyItemModel>();
        public List<AstrologyItemModel> upgradeQueue = new List<AstrologyItemModel>();

        /// <summary>The skill of this id; a skill never learned is at level 0.</summary>
        public AstrologyItemModel GetAstrologyItemModelBySciencId(int _astrologyId)
        {
            AstrologyItemModel model;
            if (!_m_dicAstrology.TryGetValue(_astrologyId, out model))
            {
                model = new AstrologyItemModel(_astrologyId, 0);
                _m_dicAstrology.Add(_astrologyId, model);
            }
            return model;
        }

        public void SetUpgradeEndTime(int _astrologyId, long _endTime)
        {
            AstrologyItemModel model = GetAstrologyItemModelBySciencId(_astrologyId);
            model.SetUpgradeEndTime(_endTime);
            // Contains keeps a re-sent end time from putting the same model in the queue twice.
            if (!upgradeQueue.Contains(model))
            {
                upgradeQueue.Add(model);
            }
            SlgMsgSend.SendMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, model);
        }

        public void Recv_100_023_AstrologyUpSucNoticeRes(GC2GS_100_023_AstrologyUpSucNoticeRes _msg)
        {
            AstrologyItemModel model = GetAstrologyItemModelBySciencId(_msg.getAstrologyId());
            // SetLevel runs before the message is sent, so listeners of the upgrade message read
            // the new level's row.
            model.SetLevel(_msg.getLevel());
            model.SetUpgradeEndTime(0);
            upgradeQueue.Remove(model);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, model);
        }
    }
}
