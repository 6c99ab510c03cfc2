/*
 * Keeps the out-of-combat tutorial progress, which lives in TutorialMgr, and ties it to the client
 * data record of type OUT_COMBAT_TUTORIAL. Every change made here calls saveData. _makeData and
 * _readData turn TutorialMgr's progress string into UTF-8 bytes and back.
 */
using System.Collections.Generic;
using System.Text;

namespace SLGGame
{
    /// <summary>
    /// The out-of-combat tutorial record: reading the tutorial tables when made, which tutorial is
    /// next, and marking tutorials done. Its saved form is the progress string.
    /// </summary>
    public class OutCombatTutorialInfo : _AWCGRemarkInfo
    {
        public OutCombatTutorialInfo() : base(EWCGClientDataType.OUT_COMBAT_TUTORIAL)
        {
            // The tutorial tables are read only when nothing has read them yet, so
            // getReadyTutorial has a list to walk.
            if (null == Singleton<TutorialMgr>.instance.outCombatTutorialList)
            {
                Singleton<TutorialMgr>.instance.InitRefData();
            }
        }

        /// <summary>The first tutorial in table order that is not done, not switched off, and may start now.</summary>
        public WCGOutCombatTutorialRef getReadyTutorial()
        {
            List<WCGOutCombatTutorialRef> list = Singleton<TutorialMgr>.instance.outCombatTutorialList;
            if (null == list)
            {
                return null;
            }
            for (int i = 0; i < list.Count; i++)
            {
                WCGOutCombatTutorialRef tutorial = list[i];
                // A done tutorial is skipped before its conditions are tested. Example: with
                // tutorials 1 done, 2 with unmet conditions and 3 with met ones, 3 is returned.
                if (tutorial.is_disenable || Singleton<TutorialMgr>.instance.GetTutorialInfo(tutorial.id))
                {
                    continue;
                }
                if (Singleton<WCGTutorialConditionDeal>.instance.IsEnable(tutorial.condition_group_obj))
                {
                    return tutorial;
                }
            }
            return null;
        }

        /// <summary>
        /// Marks each id done, then saves once for the whole list.
        /// </summary>
        public void setTutorialEnd(List<long> _idList)
        {
            for (int i = 0; i < _idList.Count; i++)
            {
                Singleton<TutorialMgr>.instance.AddTutorialInfo(_idList[i], false);
            }
            saveData();
        }

        public void resetAllTutorial()
        {
            Singleton<TutorialMgr>.instance.ResetTutorial();
            saveData();
        }

        public bool isTutorialDone(long _id)
        {
            return Singleton<TutorialMgr>.instance.GetTutorialInfo(_id);
        }

        protected override byte[] _makeData()
        {
            return Encoding.UTF8.GetBytes(Singleton<TutorialMgr>.instance.GetTutorialInfo());
        }

        protected override void _readData(byte[] _data)
        {
            // Empty or missing data leaves the progress TutorialMgr already holds.
            if (null == _data || _data.Length == 0)
            {
                return;
            }
            Singleton<TutorialMgr>.instance.SetTutorialInfo(Encoding.UTF8.GetString(_data));
        }
    }
}
